using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Mediator that mimics <see cref="RelativeStrengthIndexIndicatorMediator"/>
	/// </summary>
	/// <remarks>
	/// Only move code from DCRDXF code into here and only methods and properties that are related to this class.
	/// </remarks>
	internal class RelativeStrengthIndexIndicatorMediator<TElement, TNative>
		: StrategyBasedIndicatorMediator<TElement, TNative>
		where TElement : Infragistics.XamarinForms.Controls.Charts.RelativeStrengthIndexIndicator
		where TNative : Infragistics.Controls.Charts.RelativeStrengthIndexIndicator
	{
		#region Constructor
		/// <summary>
		/// Generic like the rate-of-change mediator; it copies Period for relative strength
		/// indicators.
		/// </summary>
		internal RelativeStrengthIndexIndicatorMediator(TNative native)
			: base(native)
		{
		}
		#endregion // Constructor

		#region Overrides
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			// No indicator-specific work is needed when the shared element is swapped.
			base.OnElementChanged(oldElement, newElement);
		}

		internal override void OnElementPropertyChanged(string propertyName)
		{
			// Period is the only setting handled here; every other name goes to the strategy-based
			// base.
			switch (propertyName)
			{
				case "Period":
					// Copied unchanged; any limits on the period are left to the native indicator.
					NativeElement.Period = XamarinFormElement.Period;
					break;
			}

			// Always reached, so the shared indicator settings also reach the native side.
			base.OnElementPropertyChanged(propertyName);
		}

		/// <summary>
		/// Called when a DependencyProperty changes on the native control
		/// </summary>
		/// <param name="propertyName">The name of the DependencyProperty that was changed.</param>
		internal override void OnNativePropertyChanged(string propertyName)
		{
			// ******************* WARNING ***********************
			// Be careful when setting a property on the element in response to a change in the native.
			// This can cause a deadlock which will result in freezing your application,
			// because it can cause a NotifyPropertyChanged event handler to run on the UI thread.
			// We support fixing this case by staging property assignments, but you still need to be
			// careful if you are relying on dispatching the property change on the Main thread
			// (or actually any thread), because that alone can cause a deadlock.
			// ***************************************************

			base.OnNativePropertyChanged(propertyName);
		}

		#endregion // Overrides
	}
}
