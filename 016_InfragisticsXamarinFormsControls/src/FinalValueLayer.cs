using System;
using Infragistics.Portable.Component;
using Infragistics.Portable.Component.Model;
using Infragistics.Portable.Helpers;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms;
using Infragistics.XamarinForms.Controls.Charts;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a 2D layer of data visualization that supports markers that show the final value for each series.
	/// </summary>
	public class FinalValueLayer : AnnotationLayer
	{
		#region Public Members

		#region Not Affecting Layout

		#region RenderingAffecting

		#region AxisAnnotationBackgroundProperty
		/// <summary>
		/// The validator accepts every value and is used only for its side effect: each assignment
		/// calls MarkHasValue with this property's name, so an explicitly assigned null is recorded
		/// as set, just like a brush. Keep this string equal to the registered name when renaming.
		/// </summary>
		public static readonly BindableProperty AxisAnnotationBackgroundProperty = BindableProperty.Create("AxisAnnotationBackground", typeof(Brush), typeof(FinalValueLayer), (Brush)null, BindingMode.OneWay, (o, v) => { ((FinalValueLayer)o).MarkHasValue("AxisAnnotationBackground"); return true; });

		/// <summary>
		/// Gets or sets the color of the background of an axis annotation.
		/// </summary>
		public Brush AxisAnnotationBackground
		{
			get
			{
				return (Brush)this.GetValue(AxisAnnotationBackgroundProperty);

			}
			set
			{
				this.SetValue(AxisAnnotationBackgroundProperty, value);
			}
		}
		#endregion // AxisAnnotationBackgroundProperty

		#region AxisAnnotationInterpolatedValuePrecisionProperty
		/// <summary>
		/// The default 0 is an int literal to match the Int32 property type, because the getter's
		/// unboxing cast throws InvalidCastException on a boxed value of any other numeric type.
		/// </summary>
		public static readonly BindableProperty AxisAnnotationInterpolatedValuePrecisionProperty = BindableProperty.Create("AxisAnnotationInterpolatedValuePrecision", typeof(Int32), typeof(FinalValueLayer), 0, BindingMode.OneWay, (o, v) => { ((FinalValueLayer)o).MarkHasValue("AxisAnnotationInterpolatedValuePrecision"); return true; });

		/// <summary>
		/// Gets or sets the precision of the preview axis annotation value that is only visible when ValueMarkerFormatString is set to "{0:D}".
		/// </summary>
		public Int32 AxisAnnotationInterpolatedValuePrecision
		{
			get
			{
				return (Int32)this.GetValue(AxisAnnotationInterpolatedValuePrecisionProperty);

			}
			set
			{
				this.SetValue(AxisAnnotationInterpolatedValuePrecisionProperty, value);
			}
		}
		#endregion // AxisAnnotationInterpolatedValuePrecisionProperty

		#region AxisAnnotationOutlineProperty
		public static readonly BindableProperty AxisAnnotationOutlineProperty = BindableProperty.Create("AxisAnnotationOutline", typeof(Brush), typeof(FinalValueLayer), (Brush)null, BindingMode.OneWay, (o, v) => { ((FinalValueLayer)o).MarkHasValue("AxisAnnotationOutline"); return true; });

		/// <summary>
		/// Gets or sets the color of the border of an axis annotation.
		/// </summary>
		public Brush AxisAnnotationOutline
		{
			get
			{
				return (Brush)this.GetValue(AxisAnnotationOutlineProperty);

			}
			set
			{
				this.SetValue(AxisAnnotationOutlineProperty, value);
			}
		}
		#endregion // AxisAnnotationOutlineProperty

		#region AxisAnnotationPaddingBottomProperty
		/// <summary>
		/// Padding defaults to NaN, not 0, so an unset padding stays distinguishable from an
		/// explicit zero. NaN fails every comparison, including NaN == NaN, so code reading it must
		/// test with double.IsNaN.
		/// </summary>
		public static readonly BindableProperty AxisAnnotationPaddingBottomProperty = BindableProperty.Create("AxisAnnotationPaddingBottom", typeof(Double), typeof(FinalValueLayer), Double.NaN, BindingMode.OneWay, (o, v) => { ((FinalValueLayer)o).MarkHasValue("AxisAnnotationPaddingBottom"); return true; });

		/// <summary>
		/// Gets or sets the bottom padding of an axis annotation.
		/// </summary>
		public Double AxisAnnotationPaddingBottom
		{
			get
			{
				return (Double)this.GetValue(AxisAnnotationPaddingBottomProperty);

			}
			set
			{
				this.SetValue(AxisAnnotationPaddingBottomProperty, value);
			}
		}
		#endregion // AxisAnnotationPaddingBottomProperty

		#region AxisAnnotationPaddingLeftProperty
		/// <summary>
		/// Same NaN default as the bottom padding. The four padding properties are independent, so
		/// setting one leaves the others NaN.
		/// </summary>
		public static readonly BindableProperty AxisAnnotationPaddingLeftProperty = BindableProperty.Create("AxisAnnotationPaddingLeft", typeof(Double), typeof(FinalValueLayer), Double.NaN, BindingMode.OneWay, (o, v) => { ((FinalValueLayer)o).MarkHasValue("AxisAnnotationPaddingLeft"); return true; });

		/// <summary>
		/// Gets or sets the left padding of an axis annotation.
		/// </summary>
		public Double AxisAnnotationPaddingLeft
		{
			get
			{
				return (Double)this.GetValue(AxisAnnotationPaddingLeftProperty);

			}
			set
			{
				this.SetValue(AxisAnnotationPaddingLeftProperty, value);
			}
		}
		#endregion // AxisAnnotationPaddingLeftProperty

		#region AxisAnnotationPaddingRightProperty
		public static readonly BindableProperty AxisAnnotationPaddingRightProperty = BindableProperty.Create("AxisAnnotationPaddingRight", typeof(Double), typeof(FinalValueLayer), Double.NaN, BindingMode.OneWay, (o, v) => { ((FinalValueLayer)o).MarkHasValue("AxisAnnotationPaddingRight"); return true; });

		/// <summary>
		/// Gets or sets the right padding of an axis annotation.
		/// </summary>
		public Double AxisAnnotationPaddingRight
		{
			get
			{
				return (Double)this.GetValue(AxisAnnotationPaddingRightProperty);

			}
			set
			{
				this.SetValue(AxisAnnotationPaddingRightProperty, value);
			}
		}
		#endregion // AxisAnnotationPaddingRightProperty

		#region AxisAnnotationPaddingTopProperty
		public static readonly BindableProperty AxisAnnotationPaddingTopProperty = BindableProperty.Create("AxisAnnotationPaddingTop", typeof(Double), typeof(FinalValueLayer), Double.NaN, BindingMode.OneWay, (o, v) => { ((FinalValueLayer)o).MarkHasValue("AxisAnnotationPaddingTop"); return true; });

		/// <summary>
		/// Gets or sets the top padding of an axis annotation.
		/// </summary>
		public Double AxisAnnotationPaddingTop
		{
			get
			{
				return (Double)this.GetValue(AxisAnnotationPaddingTopProperty);

			}
			set
			{
				this.SetValue(AxisAnnotationPaddingTopProperty, value);
			}
		}
		#endregion // AxisAnnotationPaddingTopProperty

		#region AxisAnnotationStrokeThicknessProperty
		/// <summary>
		/// The 0d literal keeps the default a boxed double. A plain 0 would box as int, and the
		/// (Double) cast in the getter cannot unbox an int.
		/// </summary>
		public static readonly BindableProperty AxisAnnotationStrokeThicknessProperty = BindableProperty.Create("AxisAnnotationStrokeThickness", typeof(Double), typeof(FinalValueLayer), 0d, BindingMode.OneWay, (o, v) => { ((FinalValueLayer)o).MarkHasValue("AxisAnnotationStrokeThickness"); return true; });

		/// <summary>
		/// Gets or sets the thickness of the border of an axis annotation.
		/// </summary>
		public Double AxisAnnotationStrokeThickness
		{
			get
			{
				return (Double)this.GetValue(AxisAnnotationStrokeThicknessProperty);

			}
			set
			{
				this.SetValue(AxisAnnotationStrokeThicknessProperty, value);
			}
		}
		#endregion // AxisAnnotationStrokeThicknessProperty

		#region AxisAnnotationTextColorProperty
		public static readonly BindableProperty AxisAnnotationTextColorProperty = BindableProperty.Create("AxisAnnotationTextColor", typeof(Brush), typeof(FinalValueLayer), (Brush)null, BindingMode.OneWay, (o, v) => { ((FinalValueLayer)o).MarkHasValue("AxisAnnotationTextColor"); return true; });

		/// <summary>
		/// Gets or sets the color of the text of an axis annotation.
		/// </summary>
		public Brush AxisAnnotationTextColor
		{
			get
			{
				return (Brush)this.GetValue(AxisAnnotationTextColorProperty);

			}
			set
			{
				this.SetValue(AxisAnnotationTextColorProperty, value);
			}
		}
		#endregion // AxisAnnotationTextColorProperty

		#region FinalValueSelectionModeProperty
		public static readonly BindableProperty FinalValueSelectionModeProperty = BindableProperty.Create("FinalValueSelectionMode", typeof(FinalValueSelectionMode), typeof(FinalValueLayer), FinalValueSelectionMode.Auto, BindingMode.OneWay, (o, v) => { ((FinalValueLayer)o).MarkHasValue("FinalValueSelectionMode"); return true; });

		/// <summary>
		/// Gets or sets whether the final marker should be drawn based on the last data item in a category or in the category region. Default is Auto.
		/// </summary>
		public FinalValueSelectionMode FinalValueSelectionMode
		{
			get
			{
				return (FinalValueSelectionMode)this.GetValue(FinalValueSelectionModeProperty);

			}
			set
			{
				this.SetValue(FinalValueSelectionModeProperty, value);
			}
		}
		#endregion // FinalValueSelectionModeProperty

		#region TargetSeriesProperty
		/// <summary>
		/// Null is the default and means no specific series. Assigning null explicitly still goes
		/// through MarkHasValue.
		/// </summary>
		public static readonly BindableProperty TargetSeriesProperty = BindableProperty.Create("TargetSeries", typeof(Series), typeof(FinalValueLayer), (Series)null, BindingMode.OneWay, (o, v) => { ((FinalValueLayer)o).MarkHasValue("TargetSeries"); return true; });

		/// <summary>
		/// Gets or sets the series whose final value markers should be drawn.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>Note:</b> If no series is specified, only the markers for the last series are rendered.
		/// </para>
		/// </remarks>
		[JsonAPITreatAsRef()]
		public Series TargetSeries
		{
			get
			{
				return (Series)this.GetValue(TargetSeriesProperty);

			}
			set
			{
				this.SetValue(TargetSeriesProperty, value);
			}
		}
		#endregion // TargetSeriesProperty

		#endregion // RenderingAffecting

		#endregion // Not Affecting Layout

		#endregion // Public Members

		#region Private/Internal

		/// <summary>
		/// Because a static constructor is declared, the type is initialized at its first use
		/// rather than at an earlier point the runtime chooses, so Init has run before any instance
		/// is built. The static BindableProperty fields above are initialized before this body
		/// runs.
		/// </summary>
		static FinalValueLayer()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		#endregion // Private/Internal
	}
}
