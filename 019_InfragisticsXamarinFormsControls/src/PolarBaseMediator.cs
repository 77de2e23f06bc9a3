/*
 * Mediator shared by polar series. It copies the angle and radius axes, their data member paths,
 * the marker limit, the interpolation mode and the trend line settings from the cross-platform
 * series to the native one. Axis references are translated to their native objects, the trend line
 * brush passes through two converters, and the trend line type is cast between enums. In the other
 * direction, only the native actual trend line brush is written back to the element, converted in
 * the reverse order.
 */
using Infragistics.XamarinForms.Controls;
using Infragistics.Core;
using System;
using System.Linq.Expressions;
using Infragistics;
using Infragistics.Analytics;
using Infragistics.Extensibility;
using Infragistics.Collections;
using External = Infragistics;
using Infragistics.Portable.Licensing;
using Xamarin.Forms;
using Infragistics.XamarinForms.DataSources;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Sits between the marker series mediator and the polar series mediators, which narrow both
	/// type parameters.
	/// </summary>
	internal class PolarBaseMediator<TElement, TNative> : Infragistics.XamarinForms.Controls.Charts.MarkerSeriesMediator<TElement, TNative>
		where TElement : Infragistics.XamarinForms.Controls.Charts.PolarBase
		where TNative : Infragistics.Controls.Charts.PolarBase
	{
		internal PolarBaseMediator( TNative native) : base( native )
		{
		}
		protected override void OnElementChanged(TElement oldElement, TElement newElement)
		{
			base.OnElementChanged(oldElement, newElement);
		}
		internal override void OnElementPropertyChanged(string propertyName)
		{
			switch ( propertyName )
			{
				case "AngleAxis":
					((Infragistics.Controls.Charts.PolarBase)this.NativeElement).AngleAxis = (Infragistics.Controls.Charts.NumericAngleAxis)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(((Infragistics.XamarinForms.Controls.Charts.PolarBase)this.XamarinFormElement).AngleAxis);
					break;
				case "AngleMemberPath":
					((Infragistics.Controls.Charts.PolarBase)this.NativeElement).AngleMemberPath = ((Infragistics.XamarinForms.Controls.Charts.PolarBase)this.XamarinFormElement).AngleMemberPath;
					break;
				case "MaximumMarkers":
					((Infragistics.Controls.Charts.PolarBase)this.NativeElement).MaximumMarkers = ((Infragistics.XamarinForms.Controls.Charts.PolarBase)this.XamarinFormElement).MaximumMarkers;
					break;
				case "RadiusAxis":
					((Infragistics.Controls.Charts.PolarBase)this.NativeElement).RadiusAxis = (Infragistics.Controls.Charts.NumericRadiusAxis)Infragistics.Portable.Runtime.WidgetUtilities.FromXfToNativeObject(((Infragistics.XamarinForms.Controls.Charts.PolarBase)this.XamarinFormElement).RadiusAxis);
					break;
				case "RadiusMemberPath":
					((Infragistics.Controls.Charts.PolarBase)this.NativeElement).RadiusMemberPath = ((Infragistics.XamarinForms.Controls.Charts.PolarBase)this.XamarinFormElement).RadiusMemberPath;
					break;
				case "TrendLineBrush":
					((Infragistics.Controls.Charts.PolarBase)this.NativeElement).TrendLineBrush = Infragistics.Core.APIConverter.Convert(Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(((Infragistics.XamarinForms.Controls.Charts.PolarBase)this.XamarinFormElement).TrendLineBrush));
					break;
				case "TrendLinePeriod":
					((Infragistics.Controls.Charts.PolarBase)this.NativeElement).TrendLinePeriod = ((Infragistics.XamarinForms.Controls.Charts.PolarBase)this.XamarinFormElement).TrendLinePeriod;
					break;
				case "TrendLineThickness":
					((Infragistics.Controls.Charts.PolarBase)this.NativeElement).TrendLineThickness = ((Infragistics.XamarinForms.Controls.Charts.PolarBase)this.XamarinFormElement).TrendLineThickness;
					break;
				case "TrendLineType":
					((Infragistics.Controls.Charts.PolarBase)this.NativeElement).TrendLineType = (global::Infragistics.Controls.TrendLineType)((Infragistics.XamarinForms.Controls.Charts.PolarBase)this.XamarinFormElement).TrendLineType;
					break;
				case "UseCartesianInterpolation":
					((Infragistics.Controls.Charts.PolarBase)this.NativeElement).UseCartesianInterpolation = ((Infragistics.XamarinForms.Controls.Charts.PolarBase)this.XamarinFormElement).UseCartesianInterpolation;
					break;
			}
			base.OnElementPropertyChanged( propertyName );
		}
		internal override void OnNativePropertyChanged( string propertyName )
		{
			// Only ActualTrendLineBrush is written back. A null or empty name also refreshes it,
			// and every other name goes straight to the base.
			if (string.IsNullOrEmpty(propertyName))
			{
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.PolarBase.ActualTrendLineBrushPropertyKey, Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(((Infragistics.Controls.Charts.PolarBase)this.NativeElement).ActualTrendLineBrush)));
			}
			else if ( propertyName == "ActualTrendLineBrush" )
			{
				((Xamarin.Forms.IElementController)this.XamarinFormElement).SetValueFromRenderer(Infragistics.XamarinForms.Controls.Charts.PolarBase.ActualTrendLineBrushPropertyKey, Infragistics.XamarinForms.Controls.XFAPIConverter.ConvertInternal(Infragistics.Core.APIConverter.Convert(((Infragistics.Controls.Charts.PolarBase)this.NativeElement).ActualTrendLineBrush)));
			}
			// Called after the brush update in every case.
			base.OnNativePropertyChanged( propertyName );
		}
	}
}
