/*
 * Closes the generic legend mediator over the concrete Xamarin.Forms Legend and the native Android
 * Legend, so a plain legend gets the base class's syncing of ChartOwner and SeriesOwner and of the
 * read-only IsFinancial, IsItemwise and IsScale flags, with every override only forwarding.
 */
using System.Collections.Concurrent;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Components.Primitives;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class LegendMediator : LegendBaseMediator<Legend, Infragistics.Controls.Charts.Legend>
    {
        internal LegendMediator(Infragistics.Controls.Charts.Legend native) :
            base(native)
        {
        }

        protected override void OnElementChanged(Legend oldElement, Legend newElement)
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
