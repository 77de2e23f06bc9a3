/*
 * Maps the one area-series setting, how unknown values are plotted, from the Xamarin.Forms element
 * to the native area series; every other name goes to the horizontal anchored category base.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class AreaSeriesMediator : 
        HorizontalAnchoredCategorySeriesMediator<AreaSeries, Infragistics.Controls.Charts.AreaSeries> 
    {
        internal AreaSeriesMediator(Infragistics.Controls.Charts.AreaSeries native)
            : base(native)
        {
        }

        protected override void OnElementChanged(AreaSeries oldElement, AreaSeries newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }

        internal override void OnElementPropertyChanged(string propertyName)
        {
            if (propertyName == "UnknownValuePlotting")
            { 
                // The enum cast maps by numeric value, so the Forms and native
                // UnknownValuePlotting enums must keep matching members.
                NativeElement.UnknownValuePlotting = (global::Infragistics.Controls.UnknownValuePlotting)XamarinFormElement.UnknownValuePlotting;
            }

            base.OnElementPropertyChanged(propertyName);
        }

        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }
    }
}
