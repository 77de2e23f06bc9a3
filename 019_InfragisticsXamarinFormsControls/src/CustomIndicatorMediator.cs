/*
 * Bridges a native custom financial indicator to its Xamarin.Forms counterpart. Property changes
 * and element swaps pass straight to the base mediator. The second part implements the
 * BasedOnColumns and Indicator events, and each one subscribes to its native event only while it
 * has handlers. Native events are re-raised with their arguments converted to Xamarin.Forms types.
 */
using Infragistics.Portable.Runtime;
using ElementTypes = Infragistics.XamarinForms.Controls.Charts.XamarinFormElements;
using NativeTypes = Infragistics.Controls.Charts;
using Infragistics.Portable.Options;


namespace Infragistics.XamarinForms.Controls.Charts
{
	internal partial class CustomIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative>, ICustomIndicatorImplementation
        where TElement : CustomIndicator
        where TNative : Infragistics.Controls.Charts.CustomIndicator
	{
		internal CustomIndicatorMediator(TNative native) : base(native)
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
	internal partial class CustomIndicatorMediator<TElement, TNative> : ICustomIndicatorImplementation
	{
		/// <summary>
		/// A null value means no handlers, and that is what decides whether the native event is
		/// subscribed.
		/// </summary>
		private FinancialEventHandler _basedOnColumns;
		private FinancialEventHandler _indicator;

		event FinancialEventHandler ICustomIndicatorImplementation.BasedOnColumns 
		{ 
			add
			{
				// For example, adding A to an empty list subscribes once. Adding B finds oldValue
				// non-null, so it does not subscribe again. Removing A leaves B, so nothing
				// changes. Removing B empties the list, and the remove accessor then unsubscribes.
				var oldValue = _basedOnColumns;
				_basedOnColumns += value;
				if (_basedOnColumns != null && oldValue == null)
				{
                    NativeElement.BasedOnColumns += OnNativeElement_BasedOnColumns;
				}
			}
			remove
			{
				var oldValue = _basedOnColumns;
				_basedOnColumns -= value;
				if (_basedOnColumns == null && oldValue != null)
				{
                    NativeElement.BasedOnColumns -= OnNativeElement_BasedOnColumns;
				}
			}
			
		}
				
		/// <summary>
		/// The handlers are raised with the mediator as sender, not the native indicator.
		/// </summary>
		private void OnNativeElement_BasedOnColumns(object sender, NativeTypes.FinancialEventArgs e)
		{
			FinancialEventArgs convertedEventArgs = (FinancialEventArgs)WidgetUtilities.FromNativeToXfObject(e);
			_basedOnColumns(this, convertedEventArgs);
		}
		/// <summary>
		/// This uses the same first-add and last-remove pattern for the native Indicator event.
		/// </summary>
		event FinancialEventHandler ICustomIndicatorImplementation.Indicator 
		{ 
			add
			{
				var oldValue = _indicator;
				_indicator += value;
				if (_indicator != null && oldValue == null)
				{
                    NativeElement.Indicator += OnNativeElement_Indicator;
				}
			}
			remove
			{
				var oldValue = _indicator;
				_indicator -= value;
				if (_indicator == null && oldValue != null)
				{
                    NativeElement.Indicator -= OnNativeElement_Indicator;
				}
			}
			
		}
				
		private void OnNativeElement_Indicator(object sender, NativeTypes.FinancialEventArgs e)
		{
			FinancialEventArgs convertedEventArgs = (FinancialEventArgs)WidgetUtilities.FromNativeToXfObject(e);
			_indicator(this, convertedEventArgs);
		}
	}
}
