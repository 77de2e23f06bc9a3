/*
 * Copies a Xamarin.Forms financial indicator's display type, IgnoreFirst and trend line settings
 * to its native chart indicator, and copies the native ActualTrendLineBrush back to the forms
 * element. The two directions run through separate hooks. OnElementPropertyChanged pushes forms
 * values out to the native indicator, and OnNativePropertyChanged pulls the one computed brush
 * back in through a renderer-only property key. Both hooks then call the financial series
 * mediator, which also receives names such as member paths and axes that are not handled here.
 */
namespace Infragistics.XamarinForms.Controls.Charts
{
	using System;
	using Infragistics.XamarinForms.Controls.Charts.Internal;

	// This is the Android counterpart for Infragistics.Controls.Charts.FinancialIndicator
    internal class FinancialIndicatorMediator<TElement, TNative> : FinancialSeriesMediator<TElement, TNative>
        where TElement : FinancialIndicator
        where TNative : Infragistics.Controls.Charts.FinancialIndicator
    {
        #region Constructors and Finalizers

        internal FinancialIndicatorMediator(TNative native)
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
            // Every case takes the value from the forms element and writes it to the native
            // indicator, with both objects cast to their financial indicator types. A name with no
            // matching case, including null, copies nothing here.
            switch (propertyName)
            {
                // The display type is cast between the forms and native IndicatorDisplayType enums
                // by underlying integer, so both enums must number their members alike.
                case "DisplayType":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialIndicator)this.NativeElement).DisplayType = (global::Infragistics.Controls.Charts.IndicatorDisplayType)((global::Infragistics.XamarinForms.Controls.Charts.FinancialIndicator)this.XamarinFormElement).DisplayType;
                    }
                    break;
                case "IgnoreFirst":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialIndicator)this.NativeElement).IgnoreFirst = ((global::Infragistics.XamarinForms.Controls.Charts.FinancialIndicator)this.XamarinFormElement).IgnoreFirst;
                    }
                    break;
                // The trend line brush goes through XFAPIConverter.ConvertInternal and then
                // Infragistics.Core.APIConverter.Convert. TrendLineType below uses the same
                // integer-preserving enum cast as DisplayType, and period and thickness are copied
                // unchanged.
                case "TrendLineBrush":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialIndicator)this.NativeElement).TrendLineBrush = Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.FinancialIndicator)this.XamarinFormElement).TrendLineBrush));
                    }
                    break;
                case "TrendLinePeriod":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialIndicator)this.NativeElement).TrendLinePeriod = ((global::Infragistics.XamarinForms.Controls.Charts.FinancialIndicator)this.XamarinFormElement).TrendLinePeriod;
                    }
                    break;
                case "TrendLineThickness":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialIndicator)this.NativeElement).TrendLineThickness = ((global::Infragistics.XamarinForms.Controls.Charts.FinancialIndicator)this.XamarinFormElement).TrendLineThickness;
                    }
                    break;
                case "TrendLineType":                    
                    {
                        ((global::Infragistics.Controls.Charts.FinancialIndicator)this.NativeElement).TrendLineType = (global::Infragistics.Controls.TrendLineType)((global::Infragistics.XamarinForms.Controls.Charts.FinancialIndicator)this.XamarinFormElement).TrendLineType;
                    }
                    break;
            }

            base.OnElementPropertyChanged(propertyName);
        }


        internal override void OnNativePropertyChanged(string propertyName)
        {
            // A null or empty name is handled like the exact name ActualTrendLineBrush, so a
            // native notification that names no property still refreshes the forms value.
            if (String.IsNullOrEmpty(propertyName))
            {
                ((global::Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(global::Infragistics.XamarinForms.Controls.Charts.FinancialIndicator.ActualTrendLineBrushPropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(((global::Infragistics.Controls.Charts.FinancialIndicator)this.NativeElement).ActualTrendLineBrush)));
            }
            else if (propertyName == "ActualTrendLineBrush")
            {
                ((global::Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(global::Infragistics.XamarinForms.Controls.Charts.FinancialIndicator.ActualTrendLineBrushPropertyKey, XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(((global::Infragistics.Controls.Charts.FinancialIndicator)this.NativeElement).ActualTrendLineBrush)));
            }

            // The base mediator gets the name after the brush refresh, whatever the name is.
            base.OnNativePropertyChanged(propertyName);
        }

        #endregion Methods and Events
    }
}
