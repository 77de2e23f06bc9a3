/*
 * Forwards Multiplier and Period from a Xamarin.Forms Bollinger band width indicator to its native
 * indicator whenever either one changes. All other names and all native-side changes go to the
 * strategy-based indicator base.
 */
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;


namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class BollingerBandWidthIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement,TNative> where TElement : BollingerBandWidthIndicator where TNative : Infragistics.Controls.Charts.BollingerBandWidthIndicator
	{
		internal BollingerBandWidthIndicatorMediator(TNative native) : base(native)
		{
		}
		
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch(propertyName)
			{
				// Both values are copied unconverted. Because the base call follows the switch,
				// the base also sees these two names.
				case "Multiplier":
				{
					NativeElement.Multiplier = XamarinFormElement.Multiplier;
					break;
				}
				case "Period":
				{
					NativeElement.Period = XamarinFormElement.Period;
					break;
				}
			}

			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
}
