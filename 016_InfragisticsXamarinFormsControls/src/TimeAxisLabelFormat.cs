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
	/// Represents a label format used for a span of time in a <see cref="TimeAxisBase"/>.
	/// </summary>
	public class TimeAxisLabelFormat : ElementBase, IXFWidgetExternalObject {		
		
		static TimeAxisLabelFormat()
		{
			// Format defaults to null and Range to TimeSpan.Zero; the callbacks reject nothing and
			// only record that a value was set.
			FormatProperty = BindableProperty.Create("Format", typeof(string), typeof(TimeAxisLabelFormat), null, BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((TimeAxisLabelFormat)o).MarkHasValue("Format");
					return true;
				});
			RangeProperty = BindableProperty.Create("Range", typeof(TimeSpan), typeof(TimeAxisLabelFormat), TimeSpan.Zero, BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((TimeAxisLabelFormat)o).MarkHasValue("Range");
					return true;
				});
			DataChartXfRendererExternalObjectRegistration.Init();
			// Both registration Inits run, as in TimeAxisInterval.
			DataChartXFExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Identifies the Format dependency property
		/// </summary>
		public static readonly BindableProperty FormatProperty;
		/// <summary>
		/// Identifies the Range dependency property
		/// </summary>
		public static readonly BindableProperty RangeProperty;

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
		/// Identifies the time axis label format to be used for this interval.
		/// </summary>
		public string Format {
			get {
				return (string)GetValue(FormatProperty);
			}
			set {
				SetValue(FormatProperty, value);
			}
		}

		object IXFWidgetExternalObject.XFInternalObject
		{
			get 
			{
				// The mediator is created lazily on first access, not in the constructor.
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

		public TimeAxisLabelFormat()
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
