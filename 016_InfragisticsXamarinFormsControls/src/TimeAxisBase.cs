/*
 * An abstract category axis for DateTime data: it declares bindable properties for the member path
 * holding dates, the requested MinimumValue and MaximumValue, whether the data arrive already
 * sorted, and read-only ActualMinimumValue and ActualMaximumValue that only this assembly can set.
 * Its two public methods forward to the ITimeAxisBaseImplementation when one is present; otherwise
 * they do nothing or return zero. The static constructor builds every property before calling the
 * renderer registration Init.
 */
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

namespace Infragistics.XamarinForms.Controls.Charts {
	[Infragistics.Portable.Runtime.TSWidgetIncludeDependsAttribute("Infragistics.FastItemDateTimeColumn")]
	public abstract class TimeAxisBase : CategoryAxisBase {
		static TimeAxisBase()
		{
			// The actual maximum starts at DateTime.MinValue and the actual minimum at
			// DateTime.MaxValue, so until something sets them the minimum lies after the maximum.
			ActualMaximumValuePropertyKey = BindableProperty.CreateReadOnly("ActualMaximumValue", typeof(System.DateTime), typeof(TimeAxisBase), System.DateTime.MinValue, BindingMode.OneWayToSource);
			ActualMaximumValueProperty = ActualMaximumValuePropertyKey.BindableProperty;
			ActualMinimumValuePropertyKey = BindableProperty.CreateReadOnly("ActualMinimumValue", typeof(System.DateTime), typeof(TimeAxisBase), System.DateTime.MaxValue, BindingMode.OneWayToSource);
			ActualMinimumValueProperty = ActualMinimumValuePropertyKey.BindableProperty;
			// Each validateValue callback records the property via MarkHasValue and returns true,
			// so no path, date or flag is rejected here.
			DateTimeMemberPathProperty = BindableProperty.Create("DateTimeMemberPath", typeof(string), typeof(TimeAxisBase), null, BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((TimeAxisBase)o).MarkHasValue("DateTimeMemberPath");
					return true;
				});
			IsDataPreSortedProperty = BindableProperty.Create("IsDataPreSorted", typeof(bool), typeof(TimeAxisBase), false, BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((TimeAxisBase)o).MarkHasValue("IsDataPreSorted");
					return true;
				});
			// Requested bounds default to the widest DateTime range, MinValue to MaxValue, which
			// is the reverse of the actual-value defaults above.
			MaximumValueProperty = BindableProperty.Create("MaximumValue", typeof(System.DateTime), typeof(TimeAxisBase), System.DateTime.MaxValue, BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((TimeAxisBase)o).MarkHasValue("MaximumValue");
					return true;
				});
			MinimumValueProperty = BindableProperty.Create("MinimumValue", typeof(System.DateTime), typeof(TimeAxisBase), System.DateTime.MinValue, BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((TimeAxisBase)o).MarkHasValue("MinimumValue");
					return true;
				});
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// A ValueProvider for the read only <see cref="ActualMaximumValue"/> property.
		/// </summary>
		/// <see cref="ActualMaximumValue"/>
		internal static readonly BindablePropertyKey ActualMaximumValuePropertyKey;
		public static readonly BindableProperty ActualMaximumValueProperty;

		/// <summary>
		/// A ValueProvider for the read only <see cref="ActualMinimumValue"/> property.
		/// </summary>
		/// <see cref="ActualMinimumValue"/>
		internal static readonly BindablePropertyKey ActualMinimumValuePropertyKey;
		public static readonly BindableProperty ActualMinimumValueProperty;

		public static readonly BindableProperty DateTimeMemberPathProperty;
		public static readonly BindableProperty IsDataPreSortedProperty;
		public static readonly BindableProperty MaximumValueProperty;
		public static readonly BindableProperty MinimumValueProperty;

		public System.DateTime ActualMaximumValue {
			get {
				return (System.DateTime)GetValue(ActualMaximumValueProperty);
			}
			// The internal setter writes through the read-only key, because Xamarin.Forms refuses
			// SetValue on a read-only property given only its public BindableProperty.
			internal set {
				SetValue(ActualMaximumValuePropertyKey, value);
			}
		}
		public System.DateTime ActualMinimumValue {
			get {
				return (System.DateTime)GetValue(ActualMinimumValueProperty);
			}
			internal set {
				SetValue(ActualMinimumValuePropertyKey, value);
			}
		}

		public string DateTimeMemberPath {
			get {
				return (string)GetValue(DateTimeMemberPathProperty);
			}
			set {
				SetValue(DateTimeMemberPathProperty, value);
			}
		}
		/// <summary>
		/// Casts the base class's implementation to the time-axis interface; the two methods below
		/// null-check it before use.
		/// </summary>
		internal ITimeAxisBaseImplementation Implementation {
			get {
				return (ITimeAxisBaseImplementation)base.Implementation;
			}
		}
		public bool IsDataPreSorted {
			get {
				return (bool)GetValue(IsDataPreSortedProperty);
			}
			set {
				SetValue(IsDataPreSortedProperty, value);
			}
		}
		public System.DateTime MaximumValue {
			get {
				return (System.DateTime)GetValue(MaximumValueProperty);
			}
			set {
				SetValue(MaximumValueProperty, value);
			}
		}
		public System.DateTime MinimumValue {
			get {
				return (System.DateTime)GetValue(MinimumValueProperty);
			}
			set {
				SetValue(MinimumValueProperty, value);
			}
		}

		public TimeAxisBase()
		{	
		}
		/// <summary>
		/// Returns the index of the <see cref="TimeAxisBase"/> value that is closest to a specific unscaled value.
		/// </summary>
		/// <param name="unscaledValue">A reference to the unscaled value used to determine the closest value of <see cref="TimeAxisBase"/>.</param>
		/// <returns>The index of the closest value found in <see cref="TimeAxisBase"/>.</returns>
		public int GetIndexClosestToUnscaledValue( double unscaledValue) {
			// Read once into a local so the null check and the call use the same object.
			ITimeAxisBaseImplementation impl = this.Implementation;
			if (impl != null)
			{
				return impl.GetIndexClosestToUnscaledValue( unscaledValue);
			}
			// Without an implementation the result is 0, which callers cannot tell apart from a
			// real closest index of 0.
			return default(int);
		}

		internal override void InitializeImplementation(IAxisImplementation newImpl)
		{
			// The cast throws InvalidCastException for a non-null implementation that lacks
			// ITimeAxisBaseImplementation; a null one passes through.
			base.InitializeImplementation((ITimeAxisBaseImplementation)newImpl);
		}
		/// <summary>
		/// Forwards the data-changed notice; with no implementation yet, the call has no effect.
		/// </summary>
		public void NotifyDataChanged() {
			ITimeAxisBaseImplementation impl = this.Implementation;
			if (impl != null)
			{
				impl.NotifyDataChanged();
			}
			return;
		}
	}
}
