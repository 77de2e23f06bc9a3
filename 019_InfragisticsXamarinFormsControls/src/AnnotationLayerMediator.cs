/*
 * Pushes annotation layer settings from the Xamarin.Forms element down to the native layer by
 * property name. The mapped settings are cursor position, default crosshair suppression, overlay
 * rendering, index use and legend use. Nothing is read back from the native layer; its change
 * handler only forwards to the series mediator base.
 */
using System;
using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts
{
    internal class AnnotationLayerMediator<TElement, TNative> : 
        SeriesMediator<TElement, TNative> 
        where TElement : AnnotationLayer 
        where TNative : Infragistics.Controls.Charts.AnnotationLayer 
    {
        internal AnnotationLayerMediator(TNative native)
            : base(native)
        {
        }

        protected override void OnElementChanged(TElement oldElement, TElement newElement)
        {
            base.OnElementChanged(oldElement, newElement);
        }

        internal override void OnElementPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                // The cursor point goes through the Forms-side converter and then the core
                // converter to reach the native point type; the other four cases copy their values
                // directly.
                case "CursorPosition":
                    { 
                        ((Infragistics.Controls.Charts.AnnotationLayer)NativeElement).CursorPosition =
                            Infragistics.Core.APIConverter.Convert(XFAPIConverter.ConvertInternal(((AnnotationLayer)XamarinFormElement).CursorPosition));
                    }
                    break;
                case "IsDefaultCrosshairDisabled":
                    { 
                        ((Infragistics.Controls.Charts.AnnotationLayer)NativeElement).IsDefaultCrosshairDisabled = ((AnnotationLayer)XamarinFormElement).IsDefaultCrosshairDisabled;
                    }
                    break;
                case "ShouldRenderAsOverlay":
                    { 
                        ((Infragistics.Controls.Charts.AnnotationLayer)NativeElement).ShouldRenderAsOverlay = ((AnnotationLayer)XamarinFormElement).ShouldRenderAsOverlay;
                    }
                    break;
                case "UseIndex":
                    { 
                        ((Infragistics.Controls.Charts.AnnotationLayer)NativeElement).UseIndex = ((AnnotationLayer)XamarinFormElement).UseIndex;
                    }
                    break;
                case "UseLegend":
                    { 
                        ((Infragistics.Controls.Charts.AnnotationLayer)NativeElement).UseLegend = ((AnnotationLayer)XamarinFormElement).UseLegend;
                    }
                    break;
            }
            // Base is called for mapped and unmapped names alike, after the native value has been
            // set.
            base.OnElementPropertyChanged(propertyName);
        }

        /// <summary>
        /// No native property is copied back here, so a change made on the native layer reaches the
        /// element only if the base mediator handles it.
        /// </summary>
        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
        }
    }
}
