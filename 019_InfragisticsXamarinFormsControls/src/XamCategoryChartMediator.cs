using System.Collections.Generic;
using Infragistics.Collections;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Keeps a native CategoryChartView in step with a Xamarin.Forms XamCategoryChart: the category chart's own settings go to
    /// the native view, the axis ranges it works out come back to the element; the rest is the XY chart's.
    /// </summary>
    internal class XamCategoryChartMediator<TElement, TNative> : XamXYChartMediator<TElement, TNative>
        where TElement : global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart
        where TNative : global::Infragistics.Controls.Charts.CategoryChartView
    {
        private CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _negativeBrushesMediator;
        private CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> _negativeOutlinesMediator;

        internal XamCategoryChartMediator(TNative native) :
                base(native)
        {
        }

        private CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush> CreateBrushesMediator(IList<Infragistics.XamarinForms.Brush> source, IList<Infragistics.Core.Graphics.Brush> target)
        {
            if (source == null || target == null) return null;

            return new CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(
                source, target, true,
                p => Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(p)),
                n => Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(n)));
        }

        internal override void OnElementPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case "ChartType":
                this.NativeElement.ChartType = (global::Infragistics.Controls.Charts.CategoryChartType)((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).ChartType;
                break;
                case "IsCategoryHighlightingEnabled":
                this.NativeElement.IsCategoryHighlightingEnabled = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).IsCategoryHighlightingEnabled;
                break;
                case "IsItemHighlightingEnabled":
                this.NativeElement.IsItemHighlightingEnabled = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).IsItemHighlightingEnabled;
                break;
                case "IsTransitionInEnabled":
                this.NativeElement.IsTransitionInEnabled = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).IsTransitionInEnabled;
                break;
                case "MarkerCollisionAvoidance":
                this.NativeElement.MarkerCollisionAvoidance = (global::Infragistics.Controls.Charts.CategorySeriesMarkerCollisionAvoidance)((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).MarkerCollisionAvoidance;
                break;
                case "NegativeBrushes":
                this.NativeElement.NegativeBrushes = (Infragistics.Controls.BrushCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged<CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>, Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(
                    ref this._negativeBrushesMediator, ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).NegativeBrushes, this.NativeElement.NegativeBrushes, true,
                    (list_, list_other_) => CreateBrushesMediator(list_, list_other_), this.NativeElement.Context);
                break;
                case "NegativeOutlines":
                this.NativeElement.NegativeOutlines = (Infragistics.Controls.BrushCollection)ExternalObjectFactory.OnXfCollectionPropertyChanged<CollectionMediator<Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>, Infragistics.XamarinForms.Brush, Infragistics.Core.Graphics.Brush>(
                    ref this._negativeOutlinesMediator, ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).NegativeOutlines, this.NativeElement.NegativeOutlines, true,
                    (list_, list_other_) => CreateBrushesMediator(list_, list_other_), this.NativeElement.Context);
                break;
                case "ToolTipBackgroundColor":
                this.NativeElement.ToolTipBackgroundColor = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).ToolTipBackgroundColor));
                break;
                case "ToolTipBorderColor":
                this.NativeElement.ToolTipBorderColor = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).ToolTipBorderColor));
                break;
                case "ToolTipBorderThickness":
                this.NativeElement.ToolTipBorderThickness = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).ToolTipBorderThickness;
                break;
                case "TransitionInDuration":
                this.NativeElement.TransitionInDuration = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).TransitionInDuration;
                break;
                case "TransitionInEasingFunction":
                this.NativeElement.TransitionInEasingFunction = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).TransitionInEasingFunction;
                break;
                case "TransitionInMode":
                this.NativeElement.TransitionInMode = (global::Infragistics.Controls.Charts.CategoryTransitionInMode)((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).TransitionInMode;
                break;
                case "TransitionInSpeedType":
                this.NativeElement.TransitionInSpeedType = (global::Infragistics.Controls.Charts.TransitionInSpeedType)((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).TransitionInSpeedType;
                break;
                case "XAxisGap":
                this.NativeElement.XAxisGap = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).XAxisGap;
                break;
                case "XAxisInterval":
                this.NativeElement.XAxisInterval = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).XAxisInterval;
                break;
                case "XAxisMinorInterval":
                this.NativeElement.XAxisMinorInterval = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).XAxisMinorInterval;
                break;
                case "XAxisOverlap":
                this.NativeElement.XAxisOverlap = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).XAxisOverlap;
                break;
                case "YAxisAbbreviateLargeNumbers":
                this.NativeElement.YAxisAbbreviateLargeNumbers = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).YAxisAbbreviateLargeNumbers;
                break;
                case "YAxisInterval":
                this.NativeElement.YAxisInterval = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).YAxisInterval;
                break;
                case "YAxisIsLogarithmic":
                this.NativeElement.YAxisIsLogarithmic = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).YAxisIsLogarithmic;
                break;
                case "YAxisLogarithmBase":
                this.NativeElement.YAxisLogarithmBase = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).YAxisLogarithmBase;
                break;
                case "YAxisMaximumValue":
                this.NativeElement.YAxisMaximumValue = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).YAxisMaximumValue;
                break;
                case "YAxisMinimumValue":
                this.NativeElement.YAxisMinimumValue = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).YAxisMinimumValue;
                break;
                case "YAxisMinorInterval":
                this.NativeElement.YAxisMinorInterval = ((global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart)this.XamarinFormElement).YAxisMinorInterval;
                break;
            }
            base.OnElementPropertyChanged(propertyName);
        }

        /// <summary>
        /// The axis ranges are read-only on the Forms element, so they go through SetValueFromRenderer; an empty name
        /// refreshes all four.
        /// </summary>
        internal override void OnNativePropertyChanged(string propertyName)
        {
            base.OnNativePropertyChanged(propertyName);
            if (string.IsNullOrEmpty(propertyName))
            {
                ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart.XAxisActualMaximumPropertyKey, this.NativeElement.XAxisActualMaximum);
                ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart.XAxisActualMinimumPropertyKey, this.NativeElement.XAxisActualMinimum);
                ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart.YAxisActualMaximumPropertyKey, this.NativeElement.YAxisActualMaximum);
                ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart.YAxisActualMinimumPropertyKey, this.NativeElement.YAxisActualMinimum);
                return;
            }
            switch (propertyName)
            {
                case "XAxisActualMaximum":
                ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart.XAxisActualMaximumPropertyKey, this.NativeElement.XAxisActualMaximum);
                break;
                case "XAxisActualMinimum":
                ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart.XAxisActualMinimumPropertyKey, this.NativeElement.XAxisActualMinimum);
                break;
                case "YAxisActualMaximum":
                ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart.YAxisActualMaximumPropertyKey, this.NativeElement.YAxisActualMaximum);
                break;
                case "YAxisActualMinimum":
                ((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(global::Infragistics.XamarinForms.Controls.Charts.XamCategoryChart.YAxisActualMinimumPropertyKey, this.NativeElement.YAxisActualMinimum);
                break;
            }
        }
    }
}
