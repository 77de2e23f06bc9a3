/*
 * Ties a market facilitation index indicator to its native Android object with no extra mapping.
 * Each override passes straight to the itemwise strategy-based indicator mediator, so swaps and
 * changes in both directions behave exactly as in that base, and no indicator-specific property is
 * copied here.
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
    internal class MarketFacilitationIndexIndicatorMediator<TElement, TNative> : ItemwiseStrategyBasedIndicatorMediator<TElement, TNative> where TElement : MarketFacilitationIndexIndicator where TNative : Infragistics.Controls.Charts.MarketFacilitationIndexIndicator
    {
        internal MarketFacilitationIndexIndicatorMediator(TNative native) :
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
