/*
 * Copies a Bollinger bands overlay's Multiplier and Period from the Xamarin.Forms element to the
 * native overlay when either changes. Every other name and every native-side change is left to the
 * financial overlay base.
 */
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;


namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class BollingerBandsOverlayMediator<TElement, TNative> : FinancialOverlayMediator<TElement,TNative> where TElement : BollingerBandsOverlay where TNative : Infragistics.Controls.Charts.BollingerBandsOverlay
	{
		internal BollingerBandsOverlayMediator(TNative native) : base(native)
		{
		}
		
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// No conversion is applied; the base call that follows runs for every name, these two
			// included.
			switch(propertyName)
			{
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
