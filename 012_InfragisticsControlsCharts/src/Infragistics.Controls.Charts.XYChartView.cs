/*
 * Exposes an abstract Android view for two-axis charts as a thin layer over an XYChart
 * implementation object. Every property and public method reads or writes the member of the same
 * name on Implementation and converts the value at the boundary. Lengths use AndroidAPIConverter
 * with Dip, or Sp for font sizes, and each Set... method lets the caller pick the unit. Brushes go
 * through APIConverter.Convert, and alignment, visibility and location enums are cast to the
 * implementation's enum types. Change notices come back through OnImplementation_PropertyChanged,
 * and the two format-label events attach to the implementation only while this view has
 * subscribers.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A view used for displaying charts with an x axis and a y axis.
	/// </summary>
	public abstract class XYChartView : DomainChartView
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the XYChartView class.
		/// </summary>
		internal XYChartView(XYChart impl, Context context) : base(impl, context)
		{}
		/// <summary>
		/// Two-argument Android view constructor, the form the layout inflater calls. It forwards
		/// straight to DomainChartView; nothing here reads the attribute set.
		/// </summary>
		protected XYChartView(Context context, IAttributeSet attrs) : base(context, attrs)
		{}
		/// <summary>
		/// Xamarin.Android binding constructor that the runtime uses to wrap an existing Java
		/// object. The transfer argument says who owns the JNI reference, and it is passed on
		/// unchanged.
		/// </summary>
		protected XYChartView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{}
		/// <summary>
		/// Forwards the style attribute along with the attribute set. This class applies no styling
		/// of its own.
		/// </summary>
		protected XYChartView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{}
		/// <summary>
		/// Four-argument form that passes both the default style attribute and the default style
		/// resource to the base view unchanged.
		/// </summary>
		protected XYChartView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{}
		#endregion // Constructors

		/// <summary>
		/// Declared abstract again so each concrete chart view must build its own implementation.
		/// The Implementation property below casts the stored object to XYChart, so the object
		/// returned here must be an XYChart or derive from it.
		/// </summary>
		internal abstract override Infragistics.Controls.Charts.Implementation.DomainChart CreateImplementationInstance();

		#region Properties

		/// <summary>
		/// Hides the base Implementation with a typed version that every member of this class goes
		/// through. The cast runs on each access: a stored object that is not an XYChart throws
		/// InvalidCastException, and a null one yields null, so any member access after it throws.
		/// </summary>
		internal new XYChart Implementation
		{
			get { return (XYChart)this._implementation; }
		}

		/// <summary>
		/// Gets/Sets the desired extent for the xAxis.
		/// </summary>
		public double XAxisExtent
		{
			// Reads the stored value back through FromPixelUnits with Dip. Whatever unit a value
			// was set in, this getter reports it in Dip.
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisExtent); }
			// Converts the caller's Dip value with ToPixelUnits before it is stored, so the
			// implementation only ever receives the converted number.
			set { this.Implementation.XAxisExtent = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		/// <summary>
		/// Explicit-unit setter with no getter of its own. A value set here in Sp or Px is read
		/// back through XAxisExtent in Dip, so the number read can differ from the number passed
		/// in.
		/// </summary>
		public void SetXAxisExtent(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisExtent = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		/// <summary>
		/// Gets/Sets a value indicating whether x axis is inverted where values decrease towards negative infinity.
		/// </summary>
		public bool XAxisInverted
		{
			// A boolean needs no unit conversion, so the value is passed through as is in both
			// directions.
			get { return this.Implementation.XAxisInverted; }
			set { this.Implementation.XAxisInverted = value; }
		}

		/// <summary>
		/// Gets/Sets the labels on the strip lines for the x axis.
		/// </summary>
		public object XAxisLabel
		{
			// The label object is handed to the implementation untouched; this view does no type
			// check and no conversion.
			get { return this.Implementation.XAxisLabel; }
			set { this.Implementation.XAxisLabel = value; }
		}

		/// <summary>
		/// Gets/Sets the angle for the axis labels.
		/// </summary>
		public double XAxisLabelAngle
		{
			// Angles are not lengths, so unlike the margins they skip AndroidAPIConverter and keep
			// whatever number the caller gives.
			get { return this.Implementation.XAxisLabelAngle; }
			set { this.Implementation.XAxisLabelAngle = value; }
		}
		public double XAxisLabelBottomMargin
		{
			// Uses the same Dip round trip as XAxisExtent: ToPixelUnits on set and FromPixelUnits
			// on get.
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisLabelBottomMargin); }
			set { this.Implementation.XAxisLabelBottomMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		/// <summary>
		/// Explicit-unit variant. Reading back goes through XAxisLabelBottomMargin, which reports
		/// the stored amount in Dip.
		/// </summary>
		public void SetXAxisLabelBottomMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisLabelBottomMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public string XAxisLabelFontFamily
		{
			// Family, size and style for x-axis labels have no separate stores. All three are read
			// from the single XAxisLabelTextStyle object, with "Verdana" passed to GetFontFamily
			// beside it.
			get { return AndroidAPIConverter.GetFontFamily(this.Implementation.XAxisLabelTextStyle, "Verdana"); }
			// Rebuilds the whole XAxisLabelTextStyle from its current value through SetFontFamily,
			// passing 11 and Normal as the size and style arguments. Because family, size and
			// style all write this one object, a change to any of them reaches the implementation
			// as a change to XAxisLabelTextStyle.
			set { this.Implementation.XAxisLabelTextStyle = AndroidAPIConverter.SetFontFamily(this.Implementation.XAxisLabelTextStyle, value, 11, TypefaceStyle.Normal); }
		}
		public double XAxisLabelFontSize
		{
			// Font size uses Sp rather than Dip. GetFontSize pulls the size out of the style, with
			// 11 passed in, and the result then goes through FromPixelUnits with Sp.
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.XAxisLabelTextStyle, 11)); }
			// Converts from Sp before SetFontSize rebuilds the style, passing "Verdana" and Normal
			// as the family and style arguments.
			set { this.Implementation.XAxisLabelTextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.XAxisLabelTextStyle, AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal); }
		}
		/// <summary>
		/// Same rebuild as the XAxisLabelFontSize setter, but in the caller's unit. The
		/// XAxisLabelFontSize getter still reports the size in Sp.
		/// </summary>
		public void SetXAxisLabelFontSize(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisLabelTextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.XAxisLabelTextStyle, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
		}
		public TypefaceStyle XAxisLabelFontStyle
		{
			// Reads the typeface style out of the shared label text style, with Normal passed
			// alongside.
			get { return AndroidAPIConverter.GetFontStyle(this.Implementation.XAxisLabelTextStyle, TypefaceStyle.Normal); }
			// Replaces the shared style through SetFontStyle, passing "Verdana" and 11 as the
			// family and size arguments.
			set { this.Implementation.XAxisLabelTextStyle = AndroidAPIConverter.SetFontStyle(this.Implementation.XAxisLabelTextStyle, value, "Verdana", 11); }
		}
		public global::Infragistics.Core.HorizontalAlignment XAxisLabelHorizontalAlignment
		{
			// A C# enum cast keeps the underlying number. This mapping between the public and the
			// portable HorizontalAlignment holds only while both enums number their members the
			// same way.
			get { return (Infragistics.Core.HorizontalAlignment)this.Implementation.XAxisLabelHorizontalAlignment; }
			set { this.Implementation.XAxisLabelHorizontalAlignment = (Infragistics.Portable.Components.UI.HorizontalAlignment)value; }
		}

		/// <summary>
		/// Gets/Sets the left margin for the x axis labels.
		/// </summary>
		public double XAxisLabelLeftMargin
		{
			// Left label margin, with the same Dip conversion on each side as the other margins.
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisLabelLeftMargin); }
			set { this.Implementation.XAxisLabelLeftMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetXAxisLabelLeftMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisLabelLeftMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public double XAxisLabelRightMargin
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisLabelRightMargin); }
			set { this.Implementation.XAxisLabelRightMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetXAxisLabelRightMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisLabelRightMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public global::Infragistics.Core.Graphics.Brush XAxisLabelTextColor
		{
			// Brushes are converted by APIConverter.Convert in both directions, and the getter
			// runs the conversion again on every read.
			get { return global::Infragistics.Core.APIConverter.Convert(this.Implementation.XAxisLabelTextColor); }
			set { this.Implementation.XAxisLabelTextColor = global::Infragistics.Core.APIConverter.Convert(value); }
		}
		public double XAxisLabelTopMargin
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisLabelTopMargin); }
			set { this.Implementation.XAxisLabelTopMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetXAxisLabelTopMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisLabelTopMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public global::Infragistics.Core.VerticalAlignment XAxisLabelVerticalAlignment
		{
			// VerticalAlignment crosses by the same numeric enum cast as the horizontal alignment
			// above.
			get { return (Infragistics.Core.VerticalAlignment)this.Implementation.XAxisLabelVerticalAlignment; }
			set { this.Implementation.XAxisLabelVerticalAlignment = (Infragistics.Portable.Components.UI.VerticalAlignment)value; }
		}
		public global::Infragistics.Core.Visibility XAxisLabelVisibility
		{
			// Visibility is also cast by number between the public and portable enums.
			get { return (Infragistics.Core.Visibility)this.Implementation.XAxisLabelVisibility; }
			set { this.Implementation.XAxisLabelVisibility = (Infragistics.Portable.Components.UI.Visibility)value; }
		}
		/// <summary>
		/// Major stroke brush, converted the same way as XAxisLabelTextColor.
		/// </summary>
		public global::Infragistics.Core.Graphics.Brush XAxisMajorStroke
		{
			get { return global::Infragistics.Core.APIConverter.Convert(this.Implementation.XAxisMajorStroke); }
			set { this.Implementation.XAxisMajorStroke = global::Infragistics.Core.APIConverter.Convert(value); }
		}
		/// <summary>
		/// Stroke thickness is treated as a length and goes through the Dip conversion.
		/// </summary>
		public double XAxisMajorStrokeThickness
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisMajorStrokeThickness); }
			set { this.Implementation.XAxisMajorStrokeThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetXAxisMajorStrokeThickness(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisMajorStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public global::Infragistics.Core.Graphics.Brush XAxisMinorStroke
		{
			get { return global::Infragistics.Core.APIConverter.Convert(this.Implementation.XAxisMinorStroke); }
			set { this.Implementation.XAxisMinorStroke = global::Infragistics.Core.APIConverter.Convert(value); }
		}
		public double XAxisMinorStrokeThickness
		{
			// Minor stroke thickness follows the same Dip round trip as the major one.
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisMinorStrokeThickness); }
			set { this.Implementation.XAxisMinorStrokeThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetXAxisMinorStrokeThickness(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisMinorStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		/// <summary>
		/// Strip brush, passed through APIConverter.Convert like the other brushes.
		/// </summary>
		public global::Infragistics.Core.Graphics.Brush XAxisStrip
		{
			get { return global::Infragistics.Core.APIConverter.Convert(this.Implementation.XAxisStrip); }
			set { this.Implementation.XAxisStrip = global::Infragistics.Core.APIConverter.Convert(value); }
		}
		public global::Infragistics.Core.Graphics.Brush XAxisStroke
		{
			get { return global::Infragistics.Core.APIConverter.Convert(this.Implementation.XAxisStroke); }
			set { this.Implementation.XAxisStroke = global::Infragistics.Core.APIConverter.Convert(value); }
		}
		public double XAxisStrokeThickness
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisStrokeThickness); }
			set { this.Implementation.XAxisStrokeThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetXAxisStrokeThickness(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		/// <summary>
		/// Tick length goes through the Dip conversion like the other lengths; the tick stroke and
		/// its thickness follow below in the same pattern.
		/// </summary>
		public double XAxisTickLength
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisTickLength); }
			set { this.Implementation.XAxisTickLength = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetXAxisTickLength(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisTickLength = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public global::Infragistics.Core.Graphics.Brush XAxisTickStroke
		{
			get { return global::Infragistics.Core.APIConverter.Convert(this.Implementation.XAxisTickStroke); }
			set { this.Implementation.XAxisTickStroke = global::Infragistics.Core.APIConverter.Convert(value); }
		}
		public double XAxisTickStrokeThickness
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisTickStrokeThickness); }
			set { this.Implementation.XAxisTickStrokeThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetXAxisTickStrokeThickness(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisTickStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		/// <summary>
		/// The title string is stored as given, with no conversion.
		/// </summary>
		public string XAxisTitle
		{
			get { return this.Implementation.XAxisTitle; }
			set { this.Implementation.XAxisTitle = value; }
		}
		/// <summary>
		/// On the x axis the title alignment is a HorizontalAlignment, while YAxisTitleAlignment
		/// further down is a VerticalAlignment. Code that handles both axes cannot share one enum
		/// type for them.
		/// </summary>
		public global::Infragistics.Core.HorizontalAlignment XAxisTitleAlignment
		{
			get { return (Infragistics.Core.HorizontalAlignment)this.Implementation.XAxisTitleAlignment; }
			set { this.Implementation.XAxisTitleAlignment = (Infragistics.Portable.Components.UI.HorizontalAlignment)value; }
		}

		/// <summary>
		/// Gets/Sets the angle for the axis title.
		/// </summary>
		public double XAxisTitleAngle
		{
			// Title angle, passed through with no unit conversion, like the label angle.
			get { return this.Implementation.XAxisTitleAngle; }
			set { this.Implementation.XAxisTitleAngle = value; }
		}

		/// <summary>
		/// Gets/Sets the bottom margin for the axis title.
		/// </summary>
		public double XAxisTitleBottomMargin
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisTitleBottomMargin); }
			set { this.Implementation.XAxisTitleBottomMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetXAxisTitleBottomMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisTitleBottomMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public string XAxisTitleFontFamily
		{
			// Title fonts live in XAxisTitleTextStyle, separate from the label style. Changing the
			// title font leaves the label font as it was.
			get { return AndroidAPIConverter.GetFontFamily(this.Implementation.XAxisTitleTextStyle, "Verdana"); }
			// Same whole-style rebuild as the label family setter, but applied to the title style.
			set { this.Implementation.XAxisTitleTextStyle = AndroidAPIConverter.SetFontFamily(this.Implementation.XAxisTitleTextStyle, value, 11, TypefaceStyle.Normal); }
		}
		public double XAxisTitleFontSize
		{
			// Title font size in Sp, read out of the title style with 11 passed in.
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.XAxisTitleTextStyle, 11)); }
			set { this.Implementation.XAxisTitleTextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.XAxisTitleTextStyle, AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal); }
		}
		public void SetXAxisTitleFontSize(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisTitleTextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.XAxisTitleTextStyle, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
		}
		public TypefaceStyle XAxisTitleFontStyle
		{
			// Title typeface style, read from and written to XAxisTitleTextStyle with the same
			// fixed companion arguments as the label version.
			get { return AndroidAPIConverter.GetFontStyle(this.Implementation.XAxisTitleTextStyle, TypefaceStyle.Normal); }
			set { this.Implementation.XAxisTitleTextStyle = AndroidAPIConverter.SetFontStyle(this.Implementation.XAxisTitleTextStyle, value, "Verdana", 11); }
		}

		/// <summary>
		/// Gets/Sets the left margin for the axis title.
		/// </summary>
		public double XAxisTitleLeftMargin
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisTitleLeftMargin); }
			set { this.Implementation.XAxisTitleLeftMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetXAxisTitleLeftMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisTitleLeftMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public double XAxisTitleMargin
		{
			// XAxisTitleMargin is stored apart from the four per-side title margins. This view
			// converts each one on its own and leaves how they combine to the implementation.
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisTitleMargin); }
			set { this.Implementation.XAxisTitleMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetXAxisTitleMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisTitleMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		/// <summary>
		/// Gets/Sets the right margin for the axis title.
		/// </summary>
		public double XAxisTitleRightMargin
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisTitleRightMargin); }
			set { this.Implementation.XAxisTitleRightMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetXAxisTitleRightMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisTitleRightMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public global::Infragistics.Core.Graphics.Brush XAxisTitleTextColor
		{
			get { return global::Infragistics.Core.APIConverter.Convert(this.Implementation.XAxisTitleTextColor); }
			set { this.Implementation.XAxisTitleTextColor = global::Infragistics.Core.APIConverter.Convert(value); }
		}

		/// <summary>
		/// Gets/Sets the top margin for the axis title.
		/// </summary>
		public double XAxisTitleTopMargin
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.XAxisTitleTopMargin); }
			set { this.Implementation.XAxisTitleTopMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetXAxisTitleTopMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.XAxisTitleTopMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		/// <summary>
		/// Gets/Sets the desired extent for the yAxis.
		/// </summary>
		/// <c>See Also</c>
		/// <seealso cref="XYChartView.YAxisLabelLocation"/>
		public double YAxisExtent
		{
			// The y-axis members mirror the x-axis ones: the same Dip conversion for lengths, Sp
			// for font sizes, and casts for enums.
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisExtent); }
			set { this.Implementation.YAxisExtent = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisExtent(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisExtent = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		/// <summary>
		/// Gets/Sets a value indicating whether y axis is inverted where values decrease towards negative infinity.
		/// </summary>
		public bool YAxisInverted
		{
			// Boolean passed through unchanged, as on the x axis.
			get { return this.Implementation.YAxisInverted; }
			set { this.Implementation.YAxisInverted = value; }
		}

		/// <summary>
		/// Gets/Sets the labels on the strip lines for the y axis.
		/// </summary>
		public object YAxisLabel
		{
			// The y-axis label object is passed through untouched.
			get { return this.Implementation.YAxisLabel; }
			set { this.Implementation.YAxisLabel = value; }
		}

		/// <summary>
		/// Gets/Sets the angle for the axis labels.
		/// </summary>
		public double YAxisLabelAngle
		{
			get { return this.Implementation.YAxisLabelAngle; }
			set { this.Implementation.YAxisLabelAngle = value; }
		}
		public double YAxisLabelBottomMargin
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisLabelBottomMargin); }
			set { this.Implementation.YAxisLabelBottomMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisLabelBottomMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisLabelBottomMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public string YAxisLabelFontFamily
		{
			get { return AndroidAPIConverter.GetFontFamily(this.Implementation.YAxisLabelTextStyle, "Verdana"); }
			// Writes YAxisLabelTextStyle, a single style object shared by the y-axis label family,
			// size and style properties.
			set { this.Implementation.YAxisLabelTextStyle = AndroidAPIConverter.SetFontFamily(this.Implementation.YAxisLabelTextStyle, value, 11, TypefaceStyle.Normal); }
		}
		public double YAxisLabelFontSize
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.YAxisLabelTextStyle, 11)); }
			// Converts from Sp and rebuilds the y-axis label style, as the x-axis size setter
			// does.
			set { this.Implementation.YAxisLabelTextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.YAxisLabelTextStyle, AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal); }
		}
		public void SetYAxisLabelFontSize(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisLabelTextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.YAxisLabelTextStyle, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
		}
		public TypefaceStyle YAxisLabelFontStyle
		{
			get { return AndroidAPIConverter.GetFontStyle(this.Implementation.YAxisLabelTextStyle, TypefaceStyle.Normal); }
			// Rebuilds the y-axis label style with a new typeface style, passing "Verdana" and 11
			// alongside.
			set { this.Implementation.YAxisLabelTextStyle = AndroidAPIConverter.SetFontStyle(this.Implementation.YAxisLabelTextStyle, value, "Verdana", 11); }
		}
		public global::Infragistics.Core.HorizontalAlignment YAxisLabelHorizontalAlignment
		{
			get { return (Infragistics.Core.HorizontalAlignment)this.Implementation.YAxisLabelHorizontalAlignment; }
			set { this.Implementation.YAxisLabelHorizontalAlignment = (Infragistics.Portable.Components.UI.HorizontalAlignment)value; }
		}

		/// <summary>
		/// Gets/Sets the left margin for the y axis labels.
		/// </summary>
		public double YAxisLabelLeftMargin
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisLabelLeftMargin); }
			set { this.Implementation.YAxisLabelLeftMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisLabelLeftMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisLabelLeftMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public AxisLabelsLocation YAxisLabelLocation
		{
			// Label location exists only for the y axis here. It is cast by number between the
			// public and implementation AxisLabelsLocation enums, so both must keep matching
			// member values.
			get { return (Infragistics.Controls.Charts.AxisLabelsLocation)this.Implementation.YAxisLabelLocation; }
			// Setter side of the same numeric cast.
			set { this.Implementation.YAxisLabelLocation = (Infragistics.Controls.Charts.Implementation.AxisLabelsLocation)value; }
		}
		public double YAxisLabelRightMargin
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisLabelRightMargin); }
			set { this.Implementation.YAxisLabelRightMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisLabelRightMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisLabelRightMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public global::Infragistics.Core.Graphics.Brush YAxisLabelTextColor
		{
			// Y-axis label colour, converted by APIConverter in both directions.
			get { return global::Infragistics.Core.APIConverter.Convert(this.Implementation.YAxisLabelTextColor); }
			set { this.Implementation.YAxisLabelTextColor = global::Infragistics.Core.APIConverter.Convert(value); }
		}
		public double YAxisLabelTopMargin
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisLabelTopMargin); }
			set { this.Implementation.YAxisLabelTopMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisLabelTopMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisLabelTopMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public global::Infragistics.Core.VerticalAlignment YAxisLabelVerticalAlignment
		{
			get { return (Infragistics.Core.VerticalAlignment)this.Implementation.YAxisLabelVerticalAlignment; }
			set { this.Implementation.YAxisLabelVerticalAlignment = (Infragistics.Portable.Components.UI.VerticalAlignment)value; }
		}
		public global::Infragistics.Core.Visibility YAxisLabelVisibility
		{
			get { return (Infragistics.Core.Visibility)this.Implementation.YAxisLabelVisibility; }
			set { this.Implementation.YAxisLabelVisibility = (Infragistics.Portable.Components.UI.Visibility)value; }
		}
		public global::Infragistics.Core.Graphics.Brush YAxisMajorStroke
		{
			get { return global::Infragistics.Core.APIConverter.Convert(this.Implementation.YAxisMajorStroke); }
			set { this.Implementation.YAxisMajorStroke = global::Infragistics.Core.APIConverter.Convert(value); }
		}
		public double YAxisMajorStrokeThickness
		{
			// Y-axis major stroke thickness, with Dip conversion on each side.
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisMajorStrokeThickness); }
			set { this.Implementation.YAxisMajorStrokeThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisMajorStrokeThickness(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisMajorStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public global::Infragistics.Core.Graphics.Brush YAxisMinorStroke
		{
			get { return global::Infragistics.Core.APIConverter.Convert(this.Implementation.YAxisMinorStroke); }
			set { this.Implementation.YAxisMinorStroke = global::Infragistics.Core.APIConverter.Convert(value); }
		}
		public double YAxisMinorStrokeThickness
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisMinorStrokeThickness); }
			set { this.Implementation.YAxisMinorStrokeThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisMinorStrokeThickness(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisMinorStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public global::Infragistics.Core.Graphics.Brush YAxisStrip
		{
			get { return global::Infragistics.Core.APIConverter.Convert(this.Implementation.YAxisStrip); }
			set { this.Implementation.YAxisStrip = global::Infragistics.Core.APIConverter.Convert(value); }
		}
		public global::Infragistics.Core.Graphics.Brush YAxisStroke
		{
			get { return global::Infragistics.Core.APIConverter.Convert(this.Implementation.YAxisStroke); }
			set { this.Implementation.YAxisStroke = global::Infragistics.Core.APIConverter.Convert(value); }
		}
		public double YAxisStrokeThickness
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisStrokeThickness); }
			set { this.Implementation.YAxisStrokeThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisStrokeThickness(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public double YAxisTickLength
		{
			// Y-axis tick length, converted like the x-axis one.
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisTickLength); }
			set { this.Implementation.YAxisTickLength = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisTickLength(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisTickLength = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public global::Infragistics.Core.Graphics.Brush YAxisTickStroke
		{
			get { return global::Infragistics.Core.APIConverter.Convert(this.Implementation.YAxisTickStroke); }
			set { this.Implementation.YAxisTickStroke = global::Infragistics.Core.APIConverter.Convert(value); }
		}
		public double YAxisTickStrokeThickness
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisTickStrokeThickness); }
			set { this.Implementation.YAxisTickStrokeThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisTickStrokeThickness(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisTickStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public string YAxisTitle
		{
			get { return this.Implementation.YAxisTitle; }
			set { this.Implementation.YAxisTitle = value; }
		}
		public global::Infragistics.Core.VerticalAlignment YAxisTitleAlignment
		{
			// Vertical, unlike the horizontal x-axis title alignment, and cast by number to the
			// portable VerticalAlignment.
			get { return (Infragistics.Core.VerticalAlignment)this.Implementation.YAxisTitleAlignment; }
			set { this.Implementation.YAxisTitleAlignment = (Infragistics.Portable.Components.UI.VerticalAlignment)value; }
		}

		/// <summary>
		/// Gets/Sets the angle for the axis title.
		/// </summary>
		public double YAxisTitleAngle
		{
			get { return this.Implementation.YAxisTitleAngle; }
			set { this.Implementation.YAxisTitleAngle = value; }
		}

		/// <summary>
		/// Gets/Sets the bottom margin for the axis title.
		/// </summary>
		public double YAxisTitleBottomMargin
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisTitleBottomMargin); }
			set { this.Implementation.YAxisTitleBottomMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisTitleBottomMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisTitleBottomMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public string YAxisTitleFontFamily
		{
			get { return AndroidAPIConverter.GetFontFamily(this.Implementation.YAxisTitleTextStyle, "Verdana"); }
			// Writes the y-axis title style, which is separate from the y-axis label style.
			set { this.Implementation.YAxisTitleTextStyle = AndroidAPIConverter.SetFontFamily(this.Implementation.YAxisTitleTextStyle, value, 11, TypefaceStyle.Normal); }
		}
		public double YAxisTitleFontSize
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.YAxisTitleTextStyle, 11)); }
			// Y-axis title size in Sp, rebuilt into YAxisTitleTextStyle.
			set { this.Implementation.YAxisTitleTextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.YAxisTitleTextStyle, AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal); }
		}
		public void SetYAxisTitleFontSize(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisTitleTextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.YAxisTitleTextStyle, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
		}
		public TypefaceStyle YAxisTitleFontStyle
		{
			get { return AndroidAPIConverter.GetFontStyle(this.Implementation.YAxisTitleTextStyle, TypefaceStyle.Normal); }
			set { this.Implementation.YAxisTitleTextStyle = AndroidAPIConverter.SetFontStyle(this.Implementation.YAxisTitleTextStyle, value, "Verdana", 11); }
		}

		/// <summary>
		/// Gets/Sets the left margin for the axis title.
		/// </summary>
		public double YAxisTitleLeftMargin
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisTitleLeftMargin); }
			set { this.Implementation.YAxisTitleLeftMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisTitleLeftMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisTitleLeftMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public double YAxisTitleMargin
		{
			// Overall y-axis title margin, kept apart from the four per-side margins.
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisTitleMargin); }
			set { this.Implementation.YAxisTitleMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisTitleMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisTitleMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		/// <summary>
		/// Gets/Sets the right margin for the axis title.
		/// </summary>
		public double YAxisTitleRightMargin
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisTitleRightMargin); }
			set { this.Implementation.YAxisTitleRightMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisTitleRightMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisTitleRightMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public global::Infragistics.Core.Graphics.Brush YAxisTitleTextColor
		{
			get { return global::Infragistics.Core.APIConverter.Convert(this.Implementation.YAxisTitleTextColor); }
			set { this.Implementation.YAxisTitleTextColor = global::Infragistics.Core.APIConverter.Convert(value); }
		}

		/// <summary>
		/// Gets/Sets the top margin for the axis title.
		/// </summary>
		public double YAxisTitleTopMargin
		{
			get { return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.YAxisTitleTopMargin); }
			set { this.Implementation.YAxisTitleTopMargin = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value); }
		}
		public void SetYAxisTitleTopMargin(ComplexUnitType unit, double value)
		{
			this.Implementation.YAxisTitleTopMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
		}

		#endregion // Properties

		#region Methods

		public double GetScaledValueX(double unscaledValue)
		{
			// The scaling methods pass values straight to the implementation with no unit
			// conversion, unlike the length properties. Results come back in whatever units the
			// implementation uses.
			return this.Implementation.GetScaledValueX(unscaledValue);
		}
		public double GetScaledValueY(double unscaledValue)
		{
			return this.Implementation.GetScaledValueY(unscaledValue);
		}
		public double GetUnscaledValueX(double scaledValue)
		{
			// Goes the other way from GetScaledValueX, again delegating with no conversion here.
			return this.Implementation.GetUnscaledValueX(scaledValue);
		}
		public double GetUnscaledValueY(double scaledValue)
		{
			// Y-axis counterpart of GetUnscaledValueX.
			return this.Implementation.GetUnscaledValueY(scaledValue);
		}

		#endregion // Methods

		#region Event Handlers

		/// <summary>
		/// Relays change notices from the implementation to listeners on this view.
		/// </summary>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// Runs the base handler first, so DomainChartView's own properties are relayed before
			// the ones added here.
			base.OnImplementation_PropertyChanged(propertyName);
			// Any name not listed below raises nothing further in this class.
			switch (propertyName)
			{
				case "XAxisExtent":
				case "XAxisInverted":
				case "XAxisLabel":
				case "XAxisLabelAngle":
				case "XAxisLabelBottomMargin":
				case "XAxisLabelHorizontalAlignment":
				case "XAxisLabelLeftMargin":
				case "XAxisLabelRightMargin":
				case "XAxisLabelTextColor":
				case "XAxisLabelTopMargin":
				case "XAxisLabelVerticalAlignment":
				case "XAxisLabelVisibility":
				case "XAxisMajorStroke":
				case "XAxisMajorStrokeThickness":
				case "XAxisMinorStroke":
				case "XAxisMinorStrokeThickness":
				case "XAxisStrip":
				case "XAxisStroke":
				case "XAxisStrokeThickness":
				case "XAxisTickLength":
				case "XAxisTickStroke":
				case "XAxisTickStrokeThickness":
				case "XAxisTitle":
				case "XAxisTitleAlignment":
				case "XAxisTitleAngle":
				case "XAxisTitleBottomMargin":
				case "XAxisTitleLeftMargin":
				case "XAxisTitleMargin":
				case "XAxisTitleRightMargin":
				case "XAxisTitleTextColor":
				case "XAxisTitleTopMargin":
				case "YAxisExtent":
				case "YAxisInverted":
				case "YAxisLabel":
				case "YAxisLabelAngle":
				case "YAxisLabelBottomMargin":
				case "YAxisLabelHorizontalAlignment":
				case "YAxisLabelLeftMargin":
				case "YAxisLabelLocation":
				case "YAxisLabelRightMargin":
				case "YAxisLabelTextColor":
				case "YAxisLabelTopMargin":
				case "YAxisLabelVerticalAlignment":
				case "YAxisLabelVisibility":
				case "YAxisMajorStroke":
				case "YAxisMajorStrokeThickness":
				case "YAxisMinorStroke":
				case "YAxisMinorStrokeThickness":
				case "YAxisStrip":
				case "YAxisStroke":
				case "YAxisStrokeThickness":
				case "YAxisTickLength":
				case "YAxisTickStroke":
				case "YAxisTickStrokeThickness":
				case "YAxisTitle":
				case "YAxisTitleAlignment":
				case "YAxisTitleAngle":
				case "YAxisTitleBottomMargin":
				case "YAxisTitleLeftMargin":
				case "YAxisTitleMargin":
				case "YAxisTitleRightMargin":
				case "YAxisTitleTextColor":
				case "YAxisTitleTopMargin":
					{
						// These names match a view property of the same name, so the notice is
						// re-raised unchanged.
						OnPropertyChanged(propertyName);
					}
					break;
				// The implementation keeps the font as one text style, but this view exposes it as
				// three properties. One style change therefore raises all three names, even when
				// only one part changed. For example, if the implementation reports
				// XAxisLabelTextStyle after XAxisLabelFontSize is set, listeners get
				// XAxisLabelFontFamily, XAxisLabelFontSize and XAxisLabelFontStyle in that order.
				case "XAxisLabelTextStyle":
					{
						this.OnPropertyChanged("XAxisLabelFontFamily");
						this.OnPropertyChanged("XAxisLabelFontSize");
						this.OnPropertyChanged("XAxisLabelFontStyle");
					}
					break;
				// The same fan-out for the x-axis title style, raising the three XAxisTitleFont
				// names.
				case "XAxisTitleTextStyle":
					{
						this.OnPropertyChanged("XAxisTitleFontFamily");
						this.OnPropertyChanged("XAxisTitleFontSize");
						this.OnPropertyChanged("XAxisTitleFontStyle");
					}
					break;
				// The same fan-out for the y-axis label style.
				case "YAxisLabelTextStyle":
					{
						this.OnPropertyChanged("YAxisLabelFontFamily");
						this.OnPropertyChanged("YAxisLabelFontSize");
						this.OnPropertyChanged("YAxisLabelFontStyle");
					}
					break;
				// The same fan-out for the y-axis title style.
				case "YAxisTitleTextStyle":
					{
						this.OnPropertyChanged("YAxisTitleFontFamily");
						this.OnPropertyChanged("YAxisTitleFontSize");
						this.OnPropertyChanged("YAxisTitleFontStyle");
					}
					break;
			}
		}
		#endregion // Event Handlers

		#region Events
		/// <summary>
		/// Holds the handlers subscribed to this view. It is kept apart from the implementation's
		/// own event, which this view joins with a single bridge handler.
		/// </summary>
		private AxisFormatLabelEventHandler _xAxisFormatLabel;
		/// <summary>
		/// Bridge from the implementation's event. The implementation's event args are turned into
		/// the public type by WidgetUtilities.ToExternalObject and a cast. The implementation's
		/// sender is dropped, and the protected method raises the event with this view as sender.
		/// </summary>
		private void OnXAxisFormatLabel(object sender, Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs item)
		{
			this.OnXAxisFormatLabel((Infragistics.Controls.Charts.AxisFormatLabelEventArgs)WidgetUtilities.ToExternalObject(item));
		}

		/// <summary>
		/// Occurs when a label on the x axis is formatted. This is useful if you want to modify the display format of the label as it
		/// is based on the label's location on the axis.
		/// </summary>
		protected virtual void OnXAxisFormatLabel(AxisFormatLabelEventArgs e)
		{
			// The field is null when no one is subscribed, in which case the label is formatted
			// without any callback from this view.
			if (this._xAxisFormatLabel != null)
			{
				// Subscribers receive this view as sender, not the implementation. An override of
				// this protected method can change the args or skip the handlers.
				this._xAxisFormatLabel(this, e);
			}
		}

		/// <summary>
		/// Occurs when a label on the x axis is formatted. This is useful if you want to modify the display format of the label as it
		/// is based on the label's location on the axis.
		/// </summary>
		public event AxisFormatLabelEventHandler XAxisFormatLabel
		{
			add
			{
				// Keeps the delegate as it was before the add, so the add can tell whether it went
				// from no handlers to some.
				AxisFormatLabelEventHandler oldHandler = this._xAxisFormatLabel;
				this._xAxisFormatLabel += value;
				// Attaches the bridge only when the first handler arrives. Trace: add A with none
				// before, so attach; add B, no change; remove A leaves B, no change; remove B
				// leaves null, so detach. The implementation thus never holds more than one bridge
				// from this view.
				if (this._xAxisFormatLabel != null && oldHandler == null)
				{
					this.Implementation.XAxisFormatLabel += this.OnXAxisFormatLabel;
				}
				// Called on every add, including ones that did not change the bridge subscription.
				this.Implementation.OnEventChanged("XAxisFormatLabel");
			}
			remove
			{
				// Keeps the delegate from before the removal, to catch the change from some
				// handlers to none.
				AxisFormatLabelEventHandler oldHandler = this._xAxisFormatLabel;
				this._xAxisFormatLabel -= value;
				// Detaches only when the last handler leaves. Removing a handler that was never
				// added leaves the delegate as it was, so nothing is detached.
				if (this._xAxisFormatLabel == null && oldHandler != null)
				{
					this.Implementation.XAxisFormatLabel -= this.OnXAxisFormatLabel;
				}
				// Like the add path, this notifies the implementation on every removal.
				this.Implementation.OnEventChanged("XAxisFormatLabel");
			}
		}
		/// <summary>
		/// Y-axis counterpart of _xAxisFormatLabel, with the same single-bridge rule.
		/// </summary>
		private AxisFormatLabelEventHandler _yAxisFormatLabel;
		private void OnYAxisFormatLabel(object sender, Infragistics.Controls.Charts.Implementation.AxisFormatLabelEventArgs item)
		{
			// Converts the implementation's args to the public type and raises the y-axis event
			// with this view as sender.
			this.OnYAxisFormatLabel((Infragistics.Controls.Charts.AxisFormatLabelEventArgs)WidgetUtilities.ToExternalObject(item));
		}

		/// <summary>
		/// Occurs when a label on the y axis is formatted. This is useful if you want to modify the display format of the label as it
		/// is based on the label's location on the axis.
		/// </summary>
		protected virtual void OnYAxisFormatLabel(AxisFormatLabelEventArgs e)
		{
			if (this._yAxisFormatLabel != null)
			{
				// Invokes every y-axis subscriber in order, with this view as sender.
				this._yAxisFormatLabel(this, e);
			}
		}

		/// <summary>
		/// Occurs when a label on the y axis is formatted. This is useful if you want to modify the display format of the label as it
		/// is based on the label's location on the axis.
		/// </summary>
		public event AxisFormatLabelEventHandler YAxisFormatLabel
		{
			add
			{
				AxisFormatLabelEventHandler oldHandler = this._yAxisFormatLabel;
				this._yAxisFormatLabel += value;
				// Attaches the y-axis bridge only when the first handler arrives, as on the x
				// axis.
				if (this._yAxisFormatLabel != null && oldHandler == null)
				{
					this.Implementation.YAxisFormatLabel += this.OnYAxisFormatLabel;
				}
				// The implementation is told about every y-axis add, whether or not the bridge
				// changed.
				this.Implementation.OnEventChanged("YAxisFormatLabel");
			}
			remove
			{
				AxisFormatLabelEventHandler oldHandler = this._yAxisFormatLabel;
				this._yAxisFormatLabel -= value;
				// Detaches the y-axis bridge once no handlers remain, mirroring the x-axis remove
				// path.
				if (this._yAxisFormatLabel == null && oldHandler != null)
				{
					this.Implementation.YAxisFormatLabel -= this.OnYAxisFormatLabel;
				}
				// The implementation is also told about every y-axis removal.
				this.Implementation.OnEventChanged("YAxisFormatLabel");
			}
		}
		#endregion // Events

		#region Fields
		#endregion // Fields
	}
}
