/*
 * An abstract numeric axis base that adds one bindable ScaleMode property, defaulting to
 * NumericScaleMode.Linear.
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

namespace Infragistics.XamarinForms.Controls.Charts 
{
	public abstract class StraightNumericAxisBase : NumericAxisBase {
		static StraightNumericAxisBase()
		{
			// validateValue marks ScaleMode as explicitly set via MarkHasValue and returns true,
			// so any NumericScaleMode value passes, even a number outside the defined members.
			ScaleModeProperty = BindableProperty.Create("ScaleMode", typeof(NumericScaleMode), typeof(StraightNumericAxisBase), NumericScaleMode.Linear, BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((StraightNumericAxisBase)o).MarkHasValue("ScaleMode");
					return true;
				});
			DataChartXfRendererExternalObjectRegistration.Init();
		}
		public static readonly BindableProperty ScaleModeProperty;

		/// <summary>
		/// Public on an abstract class, so only derived types can call it; it adds nothing to the
		/// base constructor.
		/// </summary>
		public StraightNumericAxisBase()
		{	
		}

		public NumericScaleMode ScaleMode {
			get {
				return (NumericScaleMode)GetValue(ScaleModeProperty);
			}
			set {
				SetValue(ScaleModeProperty, value);
			}
		}
	}
}
