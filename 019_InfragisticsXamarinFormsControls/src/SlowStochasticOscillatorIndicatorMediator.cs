/*
 * Maps a Xamarin.Forms SlowStochasticOscillatorIndicator onto its native counterpart by extending
 * StrategyBasedIndicatorMediator. It handles Period itself and leaves every other property name,
 * along with the attach and detach work, to the base mediator.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System.Collections.Concurrent;
	using System.Diagnostics.CodeAnalysis;
	using Infragistics.Portable.Runtime;

	using NativeT = Infragistics.Controls.Charts.SlowStochasticOscillatorIndicator;
	using ElementT = Infragistics.XamarinForms.Controls.Charts.SlowStochasticOscillatorIndicator;
	using Infragistics.Controls.Charts;
	using Infragistics.XamarinForms.Controls;
	using Infragistics.XamarinForms.Controls.Charts.Internal;
	using Infragistics.Shared;

	internal class SlowStochasticOscillatorIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative> where TElement : SlowStochasticOscillatorIndicator where TNative : Infragistics.Controls.Charts.SlowStochasticOscillatorIndicator
	{
		#region Constructors
		#region Public

		internal SlowStochasticOscillatorIndicatorMediator(TNative native)
		: base(native)
		{
		}
		#endregion //Constructor
		#endregion //Constructors


		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);

		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Period is copied first. The base call below runs for every name, including Period,
			// so any base-level handling still happens.
			if (propertyName == "Period")
			{

				this.NativeElement.Period = this.XamarinFormElement.Period;

			}

			base.OnElementPropertyChanged(propertyName);
		}

		internal override void OnNativePropertyChanged(string propertyName)
		{
			base.OnNativePropertyChanged(propertyName);
		}
	}
} // namespace
