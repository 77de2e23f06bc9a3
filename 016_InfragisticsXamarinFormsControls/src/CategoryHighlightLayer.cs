/*
 * Adds three bindable settings to an annotation layer. These are a band width that starts at 10, a
 * target category axis that starts as null, and an interpolation flag that starts as false.
 * Setting any of them runs a validation callback that records the property name through
 * MarkHasValue and accepts every value.
 */
using Infragistics.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Core.Localization;
using Infragistics.Controls;
using Infragistics.Drawing;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Runtime.Implementation;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Charts;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public class CategoryHighlightLayer : AnnotationLayer
	{
		static CategoryHighlightLayer()
		{
			// Runs once before the type is first used. It calls the renderer registration, not the
			// registration used by the callout event-args types.
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		#region BandHighlightWidth

		public static readonly BindableProperty BandHighlightWidthProperty =
			BindableProperty.Create("BandHighlightWidth",
			typeof(double),
			typeof(CategoryHighlightLayer),
			10d,
			BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((CategoryHighlightLayer)o).MarkHasValue("BandHighlightWidth");
					// Returning true accepts any width, including negative or NaN values. The only
					// other effect of the callback is the MarkHasValue call.
					return true;
				}, propertyChanged: null);

		public double BandHighlightWidth
		{
			get
			{
				return (double)GetValue(BandHighlightWidthProperty);
			}
			set
			{
				SetValue(BandHighlightWidthProperty, value);
			}
		}
		#endregion

		#region TargetAxis

		public static readonly BindableProperty TargetAxisProperty =
			BindableProperty.Create("TargetAxis",
			typeof(CategoryAxisBase),
			typeof(CategoryHighlightLayer),
			null,
			BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((CategoryHighlightLayer)o).MarkHasValue("TargetAxis");
					return true;
				}, propertyChanged: null);

		[JsonAPITreatAsRefAttribute()]
		public CategoryAxisBase TargetAxis
		{
			get
			{
				return (CategoryAxisBase)GetValue(TargetAxisProperty);
			}
			set
			{
				// Any CategoryAxisBase can be assigned here, and null clears the target back to
				// its default.
				SetValue(TargetAxisProperty, value);
			}
		}
		#endregion

		#region UseInterpolation

		public static readonly BindableProperty UseInterpolationProperty =
			BindableProperty.Create("UseInterpolation",
			typeof(bool),
			typeof(CategoryHighlightLayer),
			false,
			BindingMode.OneWay,
				validateValue: (o, v) =>
				{
					((CategoryHighlightLayer)o).MarkHasValue("UseInterpolation");
					return true;
				}, propertyChanged: null);

		public bool UseInterpolation
		{
			get
			{
				return (bool)GetValue(UseInterpolationProperty);
			}
			set
			{
				SetValue(UseInterpolationProperty, value);
			}
		}
		#endregion
    }
} // Infragistics.XamarinForms.Controls.Charts
