/*
 * Middle layer between FinancialIndicatorMediator and concrete indicator mediators such as
 * StandardDeviationIndicatorMediator and StochRSIIndicatorMediator. It syncs nothing itself: the
 * constructor and each override forward to the base, which keeps the call chain unbroken for
 * subclasses that do copy properties.
 */
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
	internal class StrategyBasedIndicatorMediator<TElement, TNative>  : FinancialIndicatorMediator<TElement, TNative>

		where TElement : StrategyBasedIndicator

		where TNative : Infragistics.Controls.Charts.StrategyBasedIndicator

	{
		internal StrategyBasedIndicatorMediator(TNative native) : base(native)
		{
		}
		 



		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);

		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}

	}
} // namespace Infragistics.XamarinForms.Controls.Charts
