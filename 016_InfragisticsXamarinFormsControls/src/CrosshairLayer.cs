using Infragistics.Controls.Charts;
using Infragistics.XamarinForms.Native;
using Xamarin.Forms;

using Infragistics.Core;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// A XamarinForms wrapper around <see cref="Infragistics.Controls.Charts.CrosshairLayer"/>.
	/// </summary>
	public class CrosshairLayer : AnnotationLayer
	{
		/// <summary>
		/// Identifies the <see cref="HorizontalLineStroke"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="HorizontalLineStroke"/> dependency property.</value>
		public static readonly BindableProperty HorizontalLineStrokeProperty =
			BindableProperty.Create(
				"HorizontalLineStroke",
				typeof(Brush), typeof(CrosshairLayer), null, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("HorizontalLineStroke");
					// This lambda is the validateValue callback, so it runs on every SetValue
					// before the value is stored, even when the new value equals the current one.
					// Returning true accepts every brush, null included. The callback is used only
					// so that MarkHasValue is called. The name string must match the property
					// name, so a rename has to change both.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="HorizontalLineVisibility"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="HorizontalLineVisibility"/> dependency property.</value>
		public static readonly BindableProperty HorizontalLineVisibilityProperty =
			BindableProperty.Create(
				"HorizontalLineVisibility",
				typeof(Visibility), typeof(CrosshairLayer), Visibility.Visible, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("HorizontalLineVisibility");
					// Every Visibility value is accepted, including an integer cast to the enum
					// that names no defined member. Visible is the default, so the horizontal line
					// shows until it is set otherwise.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="IsAxisAnnotationEnabled"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="IsAxisAnnotationEnabled"/> dependency property.</value>
		public static readonly BindableProperty IsAxisAnnotationEnabledProperty =
			BindableProperty.Create(
				"IsAxisAnnotationEnabled",
				typeof(bool), typeof(CrosshairLayer), false, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("IsAxisAnnotationEnabled");
					// The default is false, so axis annotations stay off until this is set.
					// Setting false explicitly still calls MarkHasValue, which the default does
					// not.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="SkipUnknownValues"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="SkipUnknownValues"/> dependency property.</value>
		public static readonly BindableProperty SkipUnknownValuesProperty =
			BindableProperty.Create(
				"SkipUnknownValues",
				typeof(bool), typeof(CrosshairLayer), true, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("SkipUnknownValues");
					// This defaults to true, so skipping is on unless set to false.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="TargetSeries"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="TargetSeries"/> dependency property.</value>
		public static readonly BindableProperty TargetSeriesProperty =
			BindableProperty.Create(
				"TargetSeries",
				typeof(Series), typeof(CrosshairLayer), null, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("TargetSeries");
					// Null is accepted here and is also the default, so code reading TargetSeries
					// must allow for there being no target series.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="UseInterpolation"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="UseInterpolation"/> dependency property.</value>
		public static readonly BindableProperty UseInterpolationProperty =
			BindableProperty.Create(
				"UseInterpolation",
				typeof(bool), typeof(CrosshairLayer), true, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("UseInterpolation");
					// Interpolation defaults to on, so an interpolated value is used unless this
					// is set to false.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="VerticalLineStroke"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="VerticalLineStroke"/> dependency property.</value>
		public static readonly BindableProperty VerticalLineStrokeProperty =
			BindableProperty.Create(
				"VerticalLineStroke",
				typeof(Brush), typeof(CrosshairLayer), null, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("VerticalLineStroke");
					// Every brush is accepted here, null included, the same as for
					// HorizontalLineStroke.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="VerticalLineVisibility"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="VerticalLineVisibility"/> dependency property.</value>
		public static readonly BindableProperty VerticalLineVisibilityProperty =
			BindableProperty.Create(
				"VerticalLineVisibility",
				typeof(Visibility), typeof(CrosshairLayer), Visibility.Visible, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("VerticalLineVisibility");
					// The default is Visible, the same as for the horizontal line. The two lines
					// are hidden or shown independently.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="XAxisAnnotationBackground"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="XAxisAnnotationBackground"/> dependency property.</value>
		public static readonly BindableProperty XAxisAnnotationBackgroundProperty =
			BindableProperty.Create(
				"XAxisAnnotationBackground",
				typeof(Brush), typeof(CrosshairLayer), null, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("XAxisAnnotationBackground");
					// Null is the default and is accepted, so the background has no brush until
					// one is set.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="XAxisAnnotationInterpolatedValuePrecision"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="XAxisAnnotationInterpolatedValuePrecision"/> dependency property.</value>
		public static readonly BindableProperty XAxisAnnotationInterpolatedValuePrecisionProperty =
			BindableProperty.Create(
				"XAxisAnnotationInterpolatedValuePrecision",
				typeof(int), typeof(CrosshairLayer), 0, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("XAxisAnnotationInterpolatedValuePrecision");
					// No range check runs, so a negative digit count passes through unchanged.
					// According to the property's description, a value of 2 would show 3.14159 as
					// 3.14. The default of 0 means no digits after the decimal point.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="XAxisAnnotationOutline"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="XAxisAnnotationOutline"/> dependency property.</value>
		public static readonly BindableProperty XAxisAnnotationOutlineProperty =
			BindableProperty.Create(
				"XAxisAnnotationOutline",
				typeof(Brush), typeof(CrosshairLayer), null, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("XAxisAnnotationOutline");
					// Null is accepted, and it is the default outline brush.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="XAxisAnnotationPaddingBottom"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="XAxisAnnotationPaddingBottom"/> dependency property.</value>
		public static readonly BindableProperty XAxisAnnotationPaddingBottomProperty =
			BindableProperty.Create(
				"XAxisAnnotationPaddingBottom",
				typeof(double), typeof(CrosshairLayer), double.NaN, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("XAxisAnnotationPaddingBottom");
					// NaN is the default and is not rejected. NaN never compares equal to itself,
					// so the unset default can only be found with double.IsNaN, not with ==.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="XAxisAnnotationPaddingLeft"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="XAxisAnnotationPaddingLeft"/> dependency property.</value>
		public static readonly BindableProperty XAxisAnnotationPaddingLeftProperty =
			BindableProperty.Create(
				"XAxisAnnotationPaddingLeft",
				typeof(double), typeof(CrosshairLayer), double.NaN, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("XAxisAnnotationPaddingLeft");
					// Negative, infinite and NaN paddings all pass. The same holds for the other
					// three X paddings.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="XAxisAnnotationPaddingRight"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="XAxisAnnotationPaddingRight"/> dependency property.</value>
		public static readonly BindableProperty XAxisAnnotationPaddingRightProperty =
			BindableProperty.Create(
				"XAxisAnnotationPaddingRight",
				typeof(double), typeof(CrosshairLayer), double.NaN, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("XAxisAnnotationPaddingRight");
					// The default is NaN here as well, so a padding the user never set can be told
					// apart from an explicit 0.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="XAxisAnnotationPaddingTop"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="XAxisAnnotationPaddingTop"/> dependency property.</value>
		public static readonly BindableProperty XAxisAnnotationPaddingTopProperty =
			BindableProperty.Create(
				"XAxisAnnotationPaddingTop",
				typeof(double), typeof(CrosshairLayer), double.NaN, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("XAxisAnnotationPaddingTop");
					// This is the last of the four X paddings. Each one is marked separately, so
					// setting one does not mark the others.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="XAxisAnnotationStrokeThickness"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="XAxisAnnotationStrokeThickness"/> dependency property.</value>
		public static readonly BindableProperty XAxisAnnotationStrokeThicknessProperty =
			BindableProperty.Create(
				"XAxisAnnotationStrokeThickness",
				typeof(double), typeof(CrosshairLayer), 0.0, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("XAxisAnnotationStrokeThickness");
					// The 0.0 default has to stay a double literal. BindableProperty.Create
					// rejects a default whose type differs from the return type, and a boxed int 0
					// is not a double. A negative thickness is not rejected here.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="XAxisAnnotationTextColor"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="XAxisAnnotationTextColor"/> dependency property.</value>
		public static readonly BindableProperty XAxisAnnotationTextColorProperty =
			BindableProperty.Create(
				"XAxisAnnotationTextColor",
				typeof(Brush), typeof(CrosshairLayer), null, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("XAxisAnnotationTextColor");
					// Although it is named a colour, this property holds a Brush. Null is accepted
					// and is the default.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="YAxisAnnotationBackground"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="YAxisAnnotationBackground"/> dependency property.</value>
		public static readonly BindableProperty YAxisAnnotationBackgroundProperty =
			BindableProperty.Create(
				"YAxisAnnotationBackground",
				typeof(Brush), typeof(CrosshairLayer), null, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("YAxisAnnotationBackground");
					// The Y axis annotation properties mirror the X ones in type, default and
					// validation. A change to one side usually belongs on the other.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="YAxisAnnotationInterpolatedValuePrecision"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="YAxisAnnotationInterpolatedValuePrecision"/> dependency property.</value>
		public static readonly BindableProperty YAxisAnnotationInterpolatedValuePrecisionProperty =
			BindableProperty.Create(
				"YAxisAnnotationInterpolatedValuePrecision",
				typeof(int), typeof(CrosshairLayer), 0, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("YAxisAnnotationInterpolatedValuePrecision");
					// Just as for the X axis, 0 is the default and negative values are not
					// rejected.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="YAxisAnnotationOutline"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="YAxisAnnotationOutline"/> dependency property.</value>
		public static readonly BindableProperty YAxisAnnotationOutlineProperty =
			BindableProperty.Create(
				"YAxisAnnotationOutline",
				typeof(Brush), typeof(CrosshairLayer), null, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("YAxisAnnotationOutline");
					// Null is the default and is accepted for the Y outline.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="YAxisAnnotationPaddingBottom"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="YAxisAnnotationPaddingBottom"/> dependency property.</value>
		public static readonly BindableProperty YAxisAnnotationPaddingBottomProperty =
			BindableProperty.Create(
				"YAxisAnnotationPaddingBottom",
				typeof(double), typeof(CrosshairLayer), double.NaN, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("YAxisAnnotationPaddingBottom");
					// NaN is the default, so use double.IsNaN to detect the unset state.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="YAxisAnnotationPaddingLeft"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="YAxisAnnotationPaddingLeft"/> dependency property.</value>
		public static readonly BindableProperty YAxisAnnotationPaddingLeftProperty =
			BindableProperty.Create(
				"YAxisAnnotationPaddingLeft",
				typeof(double), typeof(CrosshairLayer), double.NaN, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("YAxisAnnotationPaddingLeft");
					// Every double is accepted, NaN and negatives included.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="YAxisAnnotationPaddingRight"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="YAxisAnnotationPaddingRight"/> dependency property.</value>
		public static readonly BindableProperty YAxisAnnotationPaddingRightProperty =
			BindableProperty.Create(
				"YAxisAnnotationPaddingRight",
				typeof(double), typeof(CrosshairLayer), double.NaN, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("YAxisAnnotationPaddingRight");
					// The Y right padding has the same NaN default as the other paddings.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="YAxisAnnotationPaddingTop"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="YAxisAnnotationPaddingTop"/> dependency property.</value>
		public static readonly BindableProperty YAxisAnnotationPaddingTopProperty =
			BindableProperty.Create(
				"YAxisAnnotationPaddingTop",
				typeof(double), typeof(CrosshairLayer), double.NaN, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("YAxisAnnotationPaddingTop");
					// Each Y padding calls MarkHasValue under its own name.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="YAxisAnnotationStrokeThickness"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="YAxisAnnotationStrokeThickness"/> dependency property.</value>
		public static readonly BindableProperty YAxisAnnotationStrokeThicknessProperty =
			BindableProperty.Create(
				"YAxisAnnotationStrokeThickness",
				typeof(double), typeof(CrosshairLayer), 0.0, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("YAxisAnnotationStrokeThickness");
					// The 0.0 default must remain a double for the same reason as on the X axis.
					return true;
				});

		/// <summary>
		/// Identifies the <see cref="YAxisAnnotationTextColor"/> dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="YAxisAnnotationTextColor"/> dependency property.</value>
		public static readonly BindableProperty YAxisAnnotationTextColorProperty =
			BindableProperty.Create(
				"YAxisAnnotationTextColor",
				typeof(Brush), typeof(CrosshairLayer), null, BindingMode.TwoWay,
				(o, v) =>
				{
					((CrosshairLayer)o).MarkHasValue("YAxisAnnotationTextColor");
					// Null is accepted and is the default Y text brush.
					return true;
				});


		/// <summary>
		/// Initializes a new instance of the <see cref="CrosshairLayer"/> class.
		/// </summary>
		public CrosshairLayer()
		{
		}

		/// <summary>
		/// Because this static constructor is explicit, it runs exactly once, after the static
		/// field initializers and before the first instance is created or any static member is
		/// read.
		/// </summary>
		static CrosshairLayer()
		{
			// This call is placed here so that it has run before any CrosshairLayer exists,
			// whether the layer is created in code or from XAML.
			DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> used for the crosshair horizontal line's line stroke.
		/// </summary>
		/// <value>The <see cref="Brush"/> used for the crosshair horizontal line's line stroke.</value>
		/// <seealso cref="HorizontalLineStrokeProperty"/>
		/// <seealso cref="Stroke"/>
		public Brush HorizontalLineStroke
		{
			get
			{
				// Unboxing needs the exact registered type. SetValue converts a value to Brush or
				// throws, so a stored value is always a Brush or null.
				return (Brush)GetValue(CrosshairLayer.HorizontalLineStrokeProperty);
			}
			set
			{
				// Every assignment here goes through SetValue and so runs the validate callback,
				// which calls MarkHasValue, even for null. Because the binding mode is TwoWay, a
				// bound source also receives values set here.
				SetValue(CrosshairLayer.HorizontalLineStrokeProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Visibility"/> for the crosshair horizontal line.
		/// </summary>
		/// <value>The <see cref="Visibility"/> for the crosshair horizontal line.</value>
		public Visibility HorizontalLineVisibility
		{
			get
			{
				// The value is unboxed as Visibility, which matches the type the property is
				// registered with.
				return (Visibility)GetValue(CrosshairLayer.HorizontalLineVisibilityProperty);
			}
			set
			{
				// Assigning the current value again still calls MarkHasValue through the callback.
				SetValue(CrosshairLayer.HorizontalLineVisibilityProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets whether the axis annotations are to be displayed.
		/// The axis annotations are lines that connects the dot on a series to the axis value. For example, for an x axis annotation one end of the line that is showing would be on the dot in the series and the other would be where the dot adds up to on the x axis.
		/// </summary>
		/// <value>Whether the axis annotations are to be displayed.</value>
		/// <seealso cref="IsAxisAnnotationEnabledProperty"/>
		public bool IsAxisAnnotationEnabled
		{
			get
			{
				// The default of false is returned until the property is set or bound.
				return (bool)GetValue(CrosshairLayer.IsAxisAnnotationEnabledProperty);
			}
			set
			{
				SetValue(CrosshairLayer.IsAxisAnnotationEnabledProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets whether <see cref="ICrosshairSupportedSeries"/> that has UnknownValuePlotting property set to <see cref="Infragistics.Controls.Charts.UnknownValuePlotting.DontPlot"/> should be ignored when hit test is performed.
		/// </summary>
		/// <value>Whether <see cref="ICrosshairSupportedSeries"/> that has UnknownValuePlotting property set to <see cref="Infragistics.Controls.Charts.UnknownValuePlotting.DontPlot"/> should be ignored when hit test is performed.</value>
		/// <seealso cref="SkipUnknownValuesProperty"/>
		public bool SkipUnknownValues
		{
			get
			{
				return (bool)GetValue(CrosshairLayer.SkipUnknownValuesProperty);
			}
			set
			{
				SetValue(CrosshairLayer.SkipUnknownValuesProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Series"/> object to be queried to return the crosshair's point on the given axis.
		/// </summary>
		/// <value>The <see cref="Series"/> object to be queried to return the crosshair's point on the given axis.</value>
		/// <seealso cref="TargetSeriesProperty"/>
		[JsonAPITreatAsRef]
		public Series TargetSeries
		{
			get
			{
				// This returns null when no series has been set, and callers must handle that.
				return (Series)GetValue(CrosshairLayer.TargetSeriesProperty);
			}
			set
			{
				// Null is passed straight through, because validation accepts it.
				SetValue(CrosshairLayer.TargetSeriesProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets whether to use point interpolation when the crosshair does not intersect the series marker.
		/// </summary>
		/// <value>Whether to use point interpolation when the crosshair does not intersect the series marker.</value>
		/// <seealso cref="UseInterpolationProperty"/>
		public bool UseInterpolation
		{
			get
			{
				return (bool)GetValue(CrosshairLayer.UseInterpolationProperty);
			}
			set
			{
				SetValue(CrosshairLayer.UseInterpolationProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> used for the crosshair vertical line's line stroke.
		/// </summary>
		/// <value>The <see cref="Brush"/> used for the crosshair vertical line's line stroke.</value>
		/// <seealso cref="VerticalLineStrokeProperty"/>
		/// <seealso cref="Stroke"/>
		public Brush VerticalLineStroke
		{
			get
			{
				return (Brush)GetValue(CrosshairLayer.VerticalLineStrokeProperty);
			}
			set
			{
				SetValue(CrosshairLayer.VerticalLineStrokeProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Visibility"/> for the crosshair vertical line.
		/// </summary>
		/// <value>The <see cref="Visibility"/> for the crosshair vertical line.</value>
		public Visibility VerticalLineVisibility
		{
			get
			{
				return (Visibility)GetValue(CrosshairLayer.VerticalLineVisibilityProperty);
			}
			set
			{
				SetValue(CrosshairLayer.VerticalLineVisibilityProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> to use for the X axis annotation background.
		/// </summary>
		/// <value>The <see cref="Brush"/> to use for the X axis annotation background.</value>
		/// <seealso cref="XAxisAnnotationBackgroundProperty"/>
		public Brush XAxisAnnotationBackground
		{
			get
			{
				return (Brush)GetValue(CrosshairLayer.XAxisAnnotationBackgroundProperty);
			}
			set
			{
				SetValue(CrosshairLayer.XAxisAnnotationBackgroundProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the number of digits after the decimal point to use when interpolated value is displayed in the X axis annotation.
		/// </summary>
		/// <value>The number of digits after the decimal point to use when interpolated value is displayed in the X axis annotation.</value>
		/// <seealso cref="XAxisAnnotationInterpolatedValuePrecisionProperty"/>
		public int XAxisAnnotationInterpolatedValuePrecision
		{
			get
			{
				// The unboxing cast to int holds because the property is registered with
				// typeof(int), and SetValue converts or rejects other types before storing.
				return (int)GetValue(CrosshairLayer.XAxisAnnotationInterpolatedValuePrecisionProperty);
			}
			set
			{
				SetValue(CrosshairLayer.XAxisAnnotationInterpolatedValuePrecisionProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> to use for the X axis annotation outline (border).
		/// </summary>
		/// <value>The <see cref="Brush"/> to use for the X axis annotation outline (border).</value>
		/// <seealso cref="XAxisAnnotationOutlineProperty"/>
		public Brush XAxisAnnotationOutline
		{
			get
			{
				return (Brush)GetValue(CrosshairLayer.XAxisAnnotationOutlineProperty);
			}
			set
			{
				SetValue(CrosshairLayer.XAxisAnnotationOutlineProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the bottom padding of the text inside the X axis annotation.
		/// </summary>
		/// <value>The bottom padding of the text inside the X axis annotation.</value>
		/// <seealso cref="XAxisAnnotationPaddingBottomProperty"/>
		public double XAxisAnnotationPaddingBottom
		{
			get
			{
				// This returns NaN while the padding is unset, so arithmetic on it gives NaN
				// unless the default is checked first.
				return (double)GetValue(CrosshairLayer.XAxisAnnotationPaddingBottomProperty);
			}
			set
			{
				SetValue(CrosshairLayer.XAxisAnnotationPaddingBottomProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the left padding of the text inside the X axis annotation.
		/// </summary>
		/// <value>The left padding of the text inside the X axis annotation.</value>
		/// <seealso cref="XAxisAnnotationPaddingLeftProperty"/>
		public double XAxisAnnotationPaddingLeft
		{
			get
			{
				return (double)GetValue(CrosshairLayer.XAxisAnnotationPaddingLeftProperty);
			}
			set
			{
				SetValue(CrosshairLayer.XAxisAnnotationPaddingLeftProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the right padding of the text inside the X axis annotation.
		/// </summary>
		/// <value>The right padding of the text inside the X axis annotation.</value>
		/// <seealso cref="XAxisAnnotationPaddingRightProperty"/>
		public double XAxisAnnotationPaddingRight
		{
			get
			{
				return (double)GetValue(CrosshairLayer.XAxisAnnotationPaddingRightProperty);
			}
			set
			{
				SetValue(CrosshairLayer.XAxisAnnotationPaddingRightProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the top padding of the text inside the X axis annotation.
		/// </summary>
		/// <value>The top padding of the text inside the X axis annotation.</value>
		/// <seealso cref="XAxisAnnotationPaddingTopProperty"/>
		public double XAxisAnnotationPaddingTop
		{
			get
			{
				return (double)GetValue(CrosshairLayer.XAxisAnnotationPaddingTopProperty);
			}
			set
			{
				SetValue(CrosshairLayer.XAxisAnnotationPaddingTopProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the stroke thickness of the X axis annotation outline (border).
		/// </summary>
		/// <value>The stroke thickness of the X axis annotation outline (border).</value>
		/// <seealso cref="XAxisAnnotationStrokeThicknessProperty"/>
		public double XAxisAnnotationStrokeThickness
		{
			get
			{
				// Returns 0.0 until it is set.
				return (double)GetValue(CrosshairLayer.XAxisAnnotationStrokeThicknessProperty);
			}
			set
			{
				SetValue(CrosshairLayer.XAxisAnnotationStrokeThicknessProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> to use for the X axis annotation text color.
		/// </summary>
		/// <value>The <see cref="Brush"/> to use for the X axis annotation text color.</value>
		/// <seealso cref="XAxisAnnotationTextColorProperty"/>
		public Brush XAxisAnnotationTextColor
		{
			get
			{
				return (Brush)GetValue(CrosshairLayer.XAxisAnnotationTextColorProperty);
			}
			set
			{
				SetValue(CrosshairLayer.XAxisAnnotationTextColorProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> to use for the Y axis annotation background.
		/// </summary>
		/// <value>The <see cref="Brush"/> to use for the Y axis annotation background.</value>
		/// <seealso cref="YAxisAnnotationBackgroundProperty"/>
		public Brush YAxisAnnotationBackground
		{
			get
			{
				return (Brush)GetValue(CrosshairLayer.YAxisAnnotationBackgroundProperty);
			}
			set
			{
				SetValue(CrosshairLayer.YAxisAnnotationBackgroundProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the number of digits after the decimal point to use when interpolated value is displayed in the Y axis annotation.
		/// </summary>
		/// <value>The number of digits after the decimal point to use when interpolated value is displayed in the Y axis annotation.</value>
		/// <seealso cref="YAxisAnnotationInterpolatedValuePrecisionProperty"/>
		public int YAxisAnnotationInterpolatedValuePrecision
		{
			get
			{
				// Just as on the X axis, this returns the stored int unchanged, negative values
				// included.
				return (int)GetValue(CrosshairLayer.YAxisAnnotationInterpolatedValuePrecisionProperty);
			}
			set
			{
				SetValue(CrosshairLayer.YAxisAnnotationInterpolatedValuePrecisionProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> to use for the Y axis annotation outline (border).
		/// </summary>
		/// <value>The <see cref="Brush"/> to use for the Y axis annotation outline (border).</value>
		/// <seealso cref="YAxisAnnotationOutlineProperty"/>
		public Brush YAxisAnnotationOutline
		{
			get
			{
				return (Brush)GetValue(CrosshairLayer.YAxisAnnotationOutlineProperty);
			}
			set
			{
				SetValue(CrosshairLayer.YAxisAnnotationOutlineProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the bottom padding of the text inside the Y axis annotation.
		/// </summary>
		/// <value>The bottom padding of the text inside the Y axis annotation.</value>
		/// <seealso cref="YAxisAnnotationPaddingBottomProperty"/>
		public double YAxisAnnotationPaddingBottom
		{
			get
			{
				// Returns NaN until it is set, the same as the X paddings.
				return (double)GetValue(CrosshairLayer.YAxisAnnotationPaddingBottomProperty);
			}
			set
			{
				SetValue(CrosshairLayer.YAxisAnnotationPaddingBottomProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the left padding of the text inside the Y axis annotation.
		/// </summary>
		/// <value>The left padding of the text inside the Y axis annotation.</value>
		/// <seealso cref="YAxisAnnotationPaddingLeftProperty"/>
		public double YAxisAnnotationPaddingLeft
		{
			get
			{
				return (double)GetValue(CrosshairLayer.YAxisAnnotationPaddingLeftProperty);
			}
			set
			{
				SetValue(CrosshairLayer.YAxisAnnotationPaddingLeftProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the right padding of the text inside the Y axis annotation.
		/// </summary>
		/// <value>The right padding of the text inside the Y axis annotation.</value>
		/// <seealso cref="YAxisAnnotationPaddingRightProperty"/>
		public double YAxisAnnotationPaddingRight
		{
			get
			{
				return (double)GetValue(CrosshairLayer.YAxisAnnotationPaddingRightProperty);
			}
			set
			{
				SetValue(CrosshairLayer.YAxisAnnotationPaddingRightProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the top padding of the text inside the Y axis annotation.
		/// </summary>
		/// <value>The top padding of the text inside the Y axis annotation.</value>
		/// <seealso cref="YAxisAnnotationPaddingTopProperty"/>
		public double YAxisAnnotationPaddingTop
		{
			get
			{
				return (double)GetValue(CrosshairLayer.YAxisAnnotationPaddingTopProperty);
			}
			set
			{
				SetValue(CrosshairLayer.YAxisAnnotationPaddingTopProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the stroke thickness of the Y axis annotation outline (border).
		/// </summary>
		/// <value>The stroke thickness of the Y axis annotation outline (border).</value>
		/// <seealso cref="YAxisAnnotationStrokeThicknessProperty"/>
		public double YAxisAnnotationStrokeThickness
		{
			get
			{
				return (double)GetValue(CrosshairLayer.YAxisAnnotationStrokeThicknessProperty);
			}
			set
			{
				SetValue(CrosshairLayer.YAxisAnnotationStrokeThicknessProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> to use for the Y axis annotation text color.
		/// </summary>
		/// <value>The <see cref="Brush"/> to use for the Y axis annotation text color.</value>
		/// <seealso cref="YAxisAnnotationTextColorProperty"/>
		public Brush YAxisAnnotationTextColor
		{
			get
			{
				return (Brush)GetValue(CrosshairLayer.YAxisAnnotationTextColorProperty);
			}
			set
			{
				SetValue(CrosshairLayer.YAxisAnnotationTextColorProperty, value);
			}
		}
	}
}
