/*
 * Mirrors the settings of a Xamarin.Forms final value layer onto its native chart layer, one
 * property at a time, as the forms element reports changes by name. Values move only from the
 * forms element to the native one, and OnNativePropertyChanged just forwards. Brush settings go
 * through a two-stage conversion, the selection mode is cast by underlying value, and the target
 * series is swapped for its native counterpart before it is assigned. The annotation layer
 * mediator it derives from finishes each notification.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System;
	using Infragistics.XamarinForms.Controls.Charts.Internal;

	// This is the Android counterpart for Infragistics.Controls.Charts.FinalValueLayer
    internal class FinalValueLayerMediator<TElement, TNative> : AnnotationLayerMediator<TElement, TNative>
        where TElement : FinalValueLayer
        where TNative : Infragistics.Controls.Charts.FinalValueLayer
    {
        #region Constructors and Finalizers

        internal FinalValueLayerMediator(TNative native)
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
            // Each case reads the value from the forms element at the time of the notification.
            // Names not listed here, including null, copy nothing and go only to the base
            // mediator.
            switch (propertyName)
            {
                // Brush-typed settings are passed to XFAPIConverter.ConvertInternal and then to
                // Infragistics.Core.APIConverter.Convert before they are assigned. The outline and
                // text colour cases below use the same chain.
                case "AxisAnnotationBackground":                    
                    {
                        this.NativeElement.AxisAnnotationBackground = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.AxisAnnotationBackground));
                    }
                    break;
                // Plain numeric settings, such as this precision and the paddings and stroke
                // thickness below, are copied as they are, with no unit conversion in this
                // mediator.
                case "AxisAnnotationInterpolatedValuePrecision":                    
                    {
                        this.NativeElement.AxisAnnotationInterpolatedValuePrecision = this.XamarinFormElement.AxisAnnotationInterpolatedValuePrecision;
                    }
                    break;
                case "AxisAnnotationOutline":                    
                    {
                        this.NativeElement.AxisAnnotationOutline = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.AxisAnnotationOutline));
                    }
                    break;
                case "AxisAnnotationPaddingBottom":                    
                    {
                        this.NativeElement.AxisAnnotationPaddingBottom = this.XamarinFormElement.AxisAnnotationPaddingBottom;
                    }
                    break;
                case "AxisAnnotationPaddingLeft":                    
                    {
                        this.NativeElement.AxisAnnotationPaddingLeft = this.XamarinFormElement.AxisAnnotationPaddingLeft;
                    }
                    break;
                case "AxisAnnotationPaddingRight":                    
                    {
                        this.NativeElement.AxisAnnotationPaddingRight = this.XamarinFormElement.AxisAnnotationPaddingRight;
                    }
                    break;
                case "AxisAnnotationPaddingTop":                    
                    {
                        this.NativeElement.AxisAnnotationPaddingTop = this.XamarinFormElement.AxisAnnotationPaddingTop;
                    }
                    break;
                case "AxisAnnotationStrokeThickness":                    
                    {
                        this.NativeElement.AxisAnnotationStrokeThickness = this.XamarinFormElement.AxisAnnotationStrokeThickness;
                    }
                    break;
                case "AxisAnnotationTextColor":                    
                    {
                        this.NativeElement.AxisAnnotationTextColor = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.AxisAnnotationTextColor));
                    }
                    break;
                // An explicit enum cast keeps the underlying integer, so a forms value numbered 1
                // becomes the native member numbered 1. The two FinalValueSelectionMode enums must
                // therefore keep matching numbers.
                case "FinalValueSelectionMode":                    
                    {
                        this.NativeElement.FinalValueSelectionMode = (global::Infragistics.Controls.Charts.FinalValueSelectionMode)this.XamarinFormElement.FinalValueSelectionMode;
                    }
                    break;
                // WidgetUtilities.FromXfToNativeObject maps the forms series to its native
                // counterpart, and the result is cast to the native Series type. A mapped object
                // of any other type makes the cast throw InvalidCastException.
                case "TargetSeries":                    
                    {
                        this.NativeElement.TargetSeries = ((global::Infragistics.Controls.Charts.Series)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(this.XamarinFormElement.TargetSeries));
                    }
                    break;
            }

            // Runs for every name after the switch, so the base class sees the native layer
            // already updated.
            base.OnElementPropertyChanged(propertyName);
        }


        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }

        #endregion Methods and Events
    }
}
