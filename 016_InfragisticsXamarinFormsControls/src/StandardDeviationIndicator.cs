/*
 * An indicator exposing one bindable Period property, an int defaulting to 20; the static
 * constructor creates the property and then calls
 * DataChartXfRendererExternalObjectRegistration.Init.
 */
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
	public class StandardDeviationIndicator : StrategyBasedIndicator {
		
		static StandardDeviationIndicator()
		{
			// The validateValue callback only records through MarkHasValue that Period was set and
			// returns true, so no value, including zero or a negative count, is rejected here.
			PeriodProperty = BindableProperty.Create("Period", typeof(int), typeof(StandardDeviationIndicator), 20, BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((StandardDeviationIndicator)o).MarkHasValue("Period");
					return true;
				});
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		public static readonly BindableProperty PeriodProperty;

		public int Period {
			get {
				return (int)GetValue(PeriodProperty);
			}
			set {
				SetValue(PeriodProperty, value);
			}
		}

	}
}
