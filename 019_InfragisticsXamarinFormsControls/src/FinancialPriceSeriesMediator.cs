/*
 * Pushes a Xamarin.Forms financial price series' display type, negative outline and trend line
 * settings to its native series, and brings the native ActualTrendLineBrush back to the forms
 * element. Outgoing copies happen in OnElementPropertyChanged and the single incoming value in
 * OnNativePropertyChanged. Both hooks end in the financial series mediator, which deals with
 * member paths, axes and the other shared settings.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System;
	using Infragistics.XamarinForms.Controls.Charts.Internal;

	// This is the Android counterpart for Infragistics.Controls.Charts.FinancialPriceSeries
    internal class FinancialPriceSeriesMediator<TElement, TNative> : FinancialSeriesMediator<TElement, TNative>
        where TElement : FinancialPriceSeries
        where TNative : Infragistics.Controls.Charts.FinancialPriceSeries
    {
        #region Constructors and Finalizers

        internal FinancialPriceSeriesMediator(TNative native)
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
            // Each case reads the current forms value. A name not listed here, including null,
            // copies nothing in this class.
            switch (propertyName)
            {
                // PriceDisplayType is cast by underlying integer, so a forms value numbered 0
                // becomes the native member numbered 0. Both enums must number their members
                // alike.
                case "DisplayType":                    
                    {
                        this.NativeElement.DisplayType = (global::Infragistics.Controls.Charts.PriceDisplayType)this.XamarinFormElement.DisplayType;
                    }
                    break;
                // NegativeOutline and TrendLineBrush take the two-stage brush conversion through
                // XFAPIConverter.ConvertInternal and APIConverter.Convert. The trend line period
                // and thickness below are copied unchanged.
                case "NegativeOutline":                    
                    {
                        this.NativeElement.NegativeOutline = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.NegativeOutline));
                    }
                    break;
                case "TrendLineBrush":                    
                    {
                        this.NativeElement.TrendLineBrush = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(this.XamarinFormElement.TrendLineBrush));
                    }
                    break;
                case "TrendLinePeriod":                    
                    {
                        this.NativeElement.TrendLinePeriod = this.XamarinFormElement.TrendLinePeriod;
                    }
                    break;
                case "TrendLineThickness":                    
                    {
                        this.NativeElement.TrendLineThickness = this.XamarinFormElement.TrendLineThickness;
                    }
                    break;
                // Uses the same integer-preserving cast, this time into
                // Infragistics.Controls.TrendLineType.
                case "TrendLineType":                    
                    {
                        this.NativeElement.TrendLineType = (global::Infragistics.Controls.TrendLineType)this.XamarinFormElement.TrendLineType;
                    }
                    break;
            }

            base.OnElementPropertyChanged(propertyName);
        }


        internal override void OnNativePropertyChanged(string propertyName)
        {
            // A null or empty name triggers the same ActualTrendLineBrush refresh as the exact
            // name. The refresh writes through the renderer-only property key after converting the
            // native brush with APIConverter.Convert and then XFAPIConverter.ConvertInternal.
            if (String.IsNullOrEmpty(propertyName))
            {
                ((global::Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(global::Infragistics.XamarinForms.Controls.Charts.FinancialPriceSeries.ActualTrendLineBrushPropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualTrendLineBrush)));
            }
            else if (propertyName == "ActualTrendLineBrush")
            {
                ((global::Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(global::Infragistics.XamarinForms.Controls.Charts.FinancialPriceSeries.ActualTrendLineBrushPropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualTrendLineBrush)));
            }

            // Every name then reaches the base mediator, after any brush refresh.
            base.OnNativePropertyChanged(propertyName);
        }

        #endregion Methods and Events
    }
}
