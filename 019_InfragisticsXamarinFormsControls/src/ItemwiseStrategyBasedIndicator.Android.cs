/*
 * Connects an itemwise strategy-based indicator to its native Android object without adding
 * behavior of its own. Construction, element swaps and property changes in both directions go
 * straight to the strategy-based indicator mediator. In this code, the market facilitation index
 * and median price mediators derive from this class.
 */
using System.Collections.Concurrent;
using Infragistics.Controls.Charts;
using Infragistics.Collections;
using Infragistics.Financial;
using Infragistics.Portable.Components;
using Infragistics.Portable.Components.Primitives;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class ItemwiseStrategyBasedIndicatorMediator<TElement, TNative> : StrategyBasedIndicatorMediator<TElement, TNative> where TElement : ItemwiseStrategyBasedIndicator where TNative : Infragistics.Controls.Charts.ItemwiseStrategyBasedIndicator
    {
        internal ItemwiseStrategyBasedIndicatorMediator(TNative native) :
            base(native)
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
}
