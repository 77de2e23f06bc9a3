/*
 * Connects a Xamarin.Forms line fragment to the native Android line fragment by reusing the
 * fragment base mediator as it is. Every override forwards directly to the base, so element swaps
 * and syncing in both directions follow that class. These overrides are where any
 * line-fragment-specific property copying would go.
 */
using System.Collections.Concurrent;
using Xamarin.Forms;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components;
using Infragistics.Collections;
using Infragistics.Portable.Components.Primitives;
using Infragistics.XamarinForms.Controls;
using Infragistics.Portable.Components.Layouts;
using Infragistics.Portable.Components.Visuals;
using Infragistics.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class LineFragmentMediator<TElement, TNative> : FragmentBaseMediator<TElement, TNative> where TElement : LineFragment where TNative : Infragistics.Controls.Charts.LineFragment
    {
        internal LineFragmentMediator(TNative native) :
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
