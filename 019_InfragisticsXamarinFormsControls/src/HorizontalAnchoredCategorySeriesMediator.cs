/*
 * Copies the X and Y axes of a Xamarin.Forms horizontal anchored category series to its native
 * chart series when the forms element reports those names. Each forms axis is replaced by its
 * native counterpart before it is assigned. Every name then goes to the anchored category series
 * mediator, and native-side changes are only forwarded.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using Infragistics.XamarinForms.Controls.Charts.Internal;

	// This is the Android counterpart for Infragistics.Controls.Charts.HorizontalAnchoredCategorySeries
    internal class HorizontalAnchoredCategorySeriesMediator<TElement, TNative> : AnchoredCategorySeriesMediator<TElement, TNative>
        where TElement : HorizontalAnchoredCategorySeries
        where TNative : Infragistics.Controls.Charts.HorizontalAnchoredCategorySeries
    {
        #region Constructors and Finalizers

        internal HorizontalAnchoredCategorySeriesMediator(TNative native)
            : base(native)
        {
        }

        #endregion Constructors and Finalizers

        #region Methods and Events

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }
        


        internal override void OnElementPropertyChanged(string propertyName)
        {
            // Both objects are cast to their horizontal anchored category series types in each
            // case. A name other than "XAxis" or "YAxis", including null, copies nothing here.
            switch (propertyName)
            {
                // WidgetUtilities.FromXfToNativeObject maps the forms axis to its native object,
                // and the direct cast to CategoryAxisBase throws InvalidCastException if that
                // object is another kind of axis.
                case "XAxis":                    
                    {
                        ((global::Infragistics.Controls.Charts.HorizontalAnchoredCategorySeries)this.NativeElement).XAxis = ((global::Infragistics.Controls.Charts.CategoryAxisBase)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(((global::Infragistics.XamarinForms.Controls.Charts.HorizontalAnchoredCategorySeries)this.XamarinFormElement).XAxis));
                    }
                    break;
                // Maps the Y axis the same way, with the cast going to the native NumericYAxis.
                case "YAxis":                    
                    {
                        ((global::Infragistics.Controls.Charts.HorizontalAnchoredCategorySeries)this.NativeElement).YAxis = ((global::Infragistics.Controls.Charts.NumericYAxis)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(((global::Infragistics.XamarinForms.Controls.Charts.HorizontalAnchoredCategorySeries)this.XamarinFormElement).YAxis));
                    }
                    break;
            }

            // The base mediator receives every name after any axis has been assigned.
            base.OnElementPropertyChanged(propertyName);
        }


        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }

        #endregion Methods and Events
    }
}
