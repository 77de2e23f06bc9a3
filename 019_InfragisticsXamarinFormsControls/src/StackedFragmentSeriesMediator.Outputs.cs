namespace Infragistics.XamarinForms.Controls.Charts
{
	internal partial class StackedFragmentSeriesMediator<TElement, TNative>
	{
		/// <summary>
		/// Copies the native fragment's resolved (Actual) values back to the read-only properties of the Forms element; an
		/// empty name copies them all.
		/// </summary>
		private void OnNativePropertyChanged(string propertyName)
		{
			var element = (Xamarin.Forms.IElementController)this.XamarinFormElement;
			if (string.IsNullOrEmpty(propertyName))
			{
				element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualAreaFillOpacityPropertyKey, this.NativeElement.ActualAreaFillOpacity);
				element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualBrushPropertyKey, Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualBrush)));
				element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualLegendItemVisibilityPropertyKey, this.NativeElement.ActualLegendItemVisibility);
				element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualMarkerBrushPropertyKey, Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualMarkerBrush)));
				element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualMarkerOutlinePropertyKey, Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualMarkerOutline)));
				element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualMarkerTypePropertyKey, (Infragistics.XamarinForms.Controls.Charts.MarkerType)this.NativeElement.ActualMarkerType);
				element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualOpacityPropertyKey, this.NativeElement.ActualOpacity);
				element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualOutlinePropertyKey, Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualOutline)));
				element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualRadiusXPropertyKey, this.NativeElement.ActualRadiusX);
				element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualRadiusYPropertyKey, this.NativeElement.ActualRadiusY);
				element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualThicknessPropertyKey, this.NativeElement.ActualThickness);
				element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualUseLightweightMarkersPropertyKey, this.NativeElement.ActualUseLightweightMarkers);
				element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualVisibilityPropertyKey, this.NativeElement.ActualVisibility);
				element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ParentOrLocalBrushPropertyKey, Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ParentOrLocalBrush)));
				return;
			}
			switch (propertyName)
			{
				case "ActualAreaFillOpacity":
					element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualAreaFillOpacityPropertyKey, this.NativeElement.ActualAreaFillOpacity);
					break;
				case "ActualBrush":
					element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualBrushPropertyKey, Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualBrush)));
					break;
				case "ActualLegendItemVisibility":
					element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualLegendItemVisibilityPropertyKey, this.NativeElement.ActualLegendItemVisibility);
					break;
				case "ActualMarkerBrush":
					element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualMarkerBrushPropertyKey, Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualMarkerBrush)));
					break;
				case "ActualMarkerOutline":
					element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualMarkerOutlinePropertyKey, Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualMarkerOutline)));
					break;
				case "ActualMarkerType":
					element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualMarkerTypePropertyKey, (Infragistics.XamarinForms.Controls.Charts.MarkerType)this.NativeElement.ActualMarkerType);
					break;
				case "ActualOpacity":
					element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualOpacityPropertyKey, this.NativeElement.ActualOpacity);
					break;
				case "ActualOutline":
					element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualOutlinePropertyKey, Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ActualOutline)));
					break;
				case "ActualRadiusX":
					element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualRadiusXPropertyKey, this.NativeElement.ActualRadiusX);
					break;
				case "ActualRadiusY":
					element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualRadiusYPropertyKey, this.NativeElement.ActualRadiusY);
					break;
				case "ActualThickness":
					element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualThicknessPropertyKey, this.NativeElement.ActualThickness);
					break;
				case "ActualUseLightweightMarkers":
					element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualUseLightweightMarkersPropertyKey, this.NativeElement.ActualUseLightweightMarkers);
					break;
				case "ActualVisibility":
					element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ActualVisibilityPropertyKey, this.NativeElement.ActualVisibility);
					break;
				case "ParentOrLocalBrush":
					element.SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.StackedFragmentSeries.ParentOrLocalBrushPropertyKey, Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(this.NativeElement.ParentOrLocalBrush)));
					break;
			}
		}
	}
}
