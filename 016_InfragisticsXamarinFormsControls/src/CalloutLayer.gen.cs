using System;
using System.ComponentModel;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using XFB = Infragistics.XamarinForms.Brush;


namespace Infragistics.XamarinForms.Controls.Charts {
	/// <summary>
	/// Represents a layer of Callout annotations.
	/// </summary>
	public partial class CalloutLayer : AnnotationLayer  {
		#region Static and Instance Constructor
		/// <summary>
		/// Static Constructor
		/// </summary>
		static CalloutLayer() {
			// Every property in this constructor is created the same way. The validate callback
			// always returns true, so no value is ever rejected; its only effect is to pass the
			// property name to MarkHasValue. The string given to MarkHasValue must stay identical
			// to the first argument, or the wrong property gets marked. The default is a boxed
			// Int32. Xamarin.Forms checks the default against the return type, so writing 5.0 here
			// would throw while the type initializes. Negative precisions are stored as given,
			// since nothing here checks the range.
			AutoCalloutLabelPrecisionProperty = BindableProperty.Create("AutoCalloutLabelPrecision", typeof(System.Int32), typeof(CalloutLayer), 5, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("AutoCalloutLabelPrecision"); return true; }, null, null, null, null) ;
			// Brush defaults are null. XFB names Infragistics.XamarinForms.Brush, so these
			// properties hold that type, not a Xamarin.Forms brush.
			CalloutBackgroundProperty = BindableProperty.Create("CalloutBackground", typeof(XFB), typeof(CalloutLayer), default(XFB), Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("CalloutBackground"); return true; }, null, null, null, null) ;
			// The default is the Auto member, boxed as CalloutCollisionMode. The getter's cast
			// depends on the stored value keeping that exact enum type.
			CalloutCollisionModeProperty = BindableProperty.Create("CalloutCollisionMode", typeof(CalloutCollisionMode), typeof(CalloutLayer), Infragistics.XamarinForms.Controls.Charts.CalloutCollisionMode.Auto, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("CalloutCollisionMode"); return true; }, null, null, null, null) ;
			// Defaults to 0, unlike AutoCalloutLabelPrecision, which starts at 5. Both are Int32
			// and neither is range-checked.
			CalloutInterpolatedValuePrecisionProperty = BindableProperty.Create("CalloutInterpolatedValuePrecision", typeof(System.Int32), typeof(CalloutLayer), 0, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("CalloutInterpolatedValuePrecision"); return true; }, null, null, null, null) ;
			CalloutLeaderBrushProperty = BindableProperty.Create("CalloutLeaderBrush", typeof(XFB), typeof(CalloutLayer), default(XFB), Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("CalloutLeaderBrush"); return true; }, null, null, null, null) ;
			CalloutOutlineProperty = BindableProperty.Create("CalloutOutline", typeof(XFB), typeof(CalloutLayer), default(XFB), Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("CalloutOutline"); return true; }, null, null, null, null) ;
			// The four padding defaults are NaN, not zero. Test them with double.IsNaN, because
			// NaN == NaN is false and an equality test against double.NaN never matches.
			CalloutPaddingBottomProperty = BindableProperty.Create("CalloutPaddingBottom", typeof(System.Double), typeof(CalloutLayer), double.NaN, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("CalloutPaddingBottom"); return true; }, null, null, null, null) ;
			CalloutPaddingLeftProperty = BindableProperty.Create("CalloutPaddingLeft", typeof(System.Double), typeof(CalloutLayer), double.NaN, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("CalloutPaddingLeft"); return true; }, null, null, null, null) ;
			CalloutPaddingRightProperty = BindableProperty.Create("CalloutPaddingRight", typeof(System.Double), typeof(CalloutLayer), double.NaN, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("CalloutPaddingRight"); return true; }, null, null, null, null) ;
			CalloutPaddingTopProperty = BindableProperty.Create("CalloutPaddingTop", typeof(System.Double), typeof(CalloutLayer), double.NaN, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("CalloutPaddingTop"); return true; }, null, null, null, null) ;
			// Written as 0.0 so the boxed default is a Double. A plain 0 would box as Int32 and
			// fail the return-type check when the type initializes.
			CalloutPositionPaddingProperty = BindableProperty.Create("CalloutPositionPadding", typeof(System.Double), typeof(CalloutLayer), 0.0, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("CalloutPositionPadding"); return true; }, null, null, null, null) ;
			// Follows the same literal rule as CalloutPositionPadding. Because the validator
			// approves everything, negative thicknesses are accepted too.
			CalloutStrokeThicknessProperty = BindableProperty.Create("CalloutStrokeThickness", typeof(System.Double), typeof(CalloutLayer), 0.0, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("CalloutStrokeThickness"); return true; }, null, null, null, null) ;
			CalloutTextColorProperty = BindableProperty.Create("CalloutTextColor", typeof(XFB), typeof(CalloutLayer), default(XFB), Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("CalloutTextColor"); return true; }, null, null, null, null) ;
			// The string properties (this one and the member paths) default to null.
			// LabelFontFamily is the only exception.
			CollisionChannelProperty = BindableProperty.Create("CollisionChannel", typeof(System.String), typeof(CalloutLayer), default(System.String), Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("CollisionChannel"); return true; }, null, null, null, null) ;
			ContentMemberPathProperty = BindableProperty.Create("ContentMemberPath", typeof(System.String), typeof(CalloutLayer), default(System.String), Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("ContentMemberPath"); return true; }, null, null, null, null) ;
			// Auto callouts are off by default, while IsCalloutOffsettingEnabled and
			// UseValueForAutoCalloutLabels default to true. Changing any of these defaults alters
			// behaviour for every host that never sets the property.
			IsAutoCalloutBehaviorEnabledProperty = BindableProperty.Create("IsAutoCalloutBehaviorEnabled", typeof(System.Boolean), typeof(CalloutLayer), false, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("IsAutoCalloutBehaviorEnabled"); return true; }, null, null, null, null) ;
			IsCalloutOffsettingEnabledProperty = BindableProperty.Create("IsCalloutOffsettingEnabled", typeof(System.Boolean), typeof(CalloutLayer), true, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("IsCalloutOffsettingEnabled"); return true; }, null, null, null, null) ;
			IsCustomCalloutStyleEnabledProperty = BindableProperty.Create("IsCustomCalloutStyleEnabled", typeof(System.Boolean), typeof(CalloutLayer), false, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("IsCustomCalloutStyleEnabled"); return true; }, null, null, null, null) ;
			KeyMemberPathProperty = BindableProperty.Create("KeyMemberPath", typeof(System.String), typeof(CalloutLayer), default(System.String), Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("KeyMemberPath"); return true; }, null, null, null, null) ;
			// FontAttributes is a flags enum, so None means neither bold nor italic, and the
			// values can be combined.
			LabelFontAttributesProperty = BindableProperty.Create("LabelFontAttributes", typeof(Xamarin.Forms.FontAttributes), typeof(CalloutLayer), Xamarin.Forms.FontAttributes.None, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("LabelFontAttributes"); return true; }, null, null, null, null) ;
			// This is the only string property with a non-null default.
			LabelFontFamilyProperty = BindableProperty.Create("LabelFontFamily", typeof(System.String), typeof(CalloutLayer), "Verdana", Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("LabelFontFamily"); return true; }, null, null, null, null) ;
			// Written as 11.0 to keep the default a Double. The FontSizeConverter on the property
			// affects only string values coming from XAML, such as named sizes; code that calls
			// the setter passes a number directly.
			LabelFontSizeProperty = BindableProperty.Create("LabelFontSize", typeof(System.Double), typeof(CalloutLayer), 11.0, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("LabelFontSize"); return true; }, null, null, null, null) ;
			LabelMemberPathProperty = BindableProperty.Create("LabelMemberPath", typeof(System.String), typeof(CalloutLayer), default(System.String), Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("LabelMemberPath"); return true; }, null, null, null, null) ;
			// OneWay is the default binding mode for all of these properties, so a binding that
			// names no mode flows from source to layer only. The default series is null, so the
			// layer starts with no target.
			TargetSeriesProperty = BindableProperty.Create("TargetSeries", typeof(Series), typeof(CalloutLayer), default(Series), Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("TargetSeries"); return true; }, null, null, null, null) ;
			UseValueForAutoCalloutLabelsProperty = BindableProperty.Create("UseValueForAutoCalloutLabels", typeof(System.Boolean), typeof(CalloutLayer), true, Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("UseValueForAutoCalloutLabels"); return true; }, null, null, null, null) ;
			XMemberPathProperty = BindableProperty.Create("XMemberPath", typeof(System.String), typeof(CalloutLayer), default(System.String), Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("XMemberPath"); return true; }, null, null, null, null) ;
			YMemberPathProperty = BindableProperty.Create("YMemberPath", typeof(System.String), typeof(CalloutLayer), default(System.String), Xamarin.Forms.BindingMode.OneWay, (o, v) => { ((CalloutLayer)o).MarkHasValue("YMemberPath"); return true; }, null, null, null, null) ;
			// This is the last statement of the static constructor, so it runs once, after every
			// property field above has been assigned. If it throws, the first use of CalloutLayer
			// gets a TypeInitializationException, and the type stays unusable for the rest of the
			// process.
			DataChartXfRendererExternalObjectRegistration.Init( );
		}
		#endregion
		#region Properties
		/// <summary>
		/// Identifies the <see cref="AutoCalloutLabelPrecision"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="AutoCalloutLabelPrecision"/>
		public static readonly BindableProperty AutoCalloutLabelPrecisionProperty;
		/// <summary>
		/// Gets or sets the precision to use when converting the value for a callout into a string.
		/// When <see cref="UseValueForAutoCalloutLabels"/> is true, this value is used to automatically
		/// create the callout label.
		/// </summary>
		/// <remarks>
		/// Unless a negative value is used for <see cref="AutoCalloutLabelPrecision"/>, text formatting will be used
		/// to convert the value to a string, and the value of <see cref="AutoCalloutLabelPrecision"/>
		/// will be used to indicate the numeric precision to use. If the value is -1, then "[smart precision]"
		/// formatting will be used to automatically select a value. Otherwise,
		/// the value is used in a the Xamarin.Forms equivalents of
		/// anNumeric formatting is performed with the value of the
		/// AutoCalloutLabelPrecision property.  See Remarks on the Double.ToString Method (String) (https://docs.microsoft.com/en-us/dotnet/api/system.string.format#sample-formatting-operations?redirectedfrom=MSDN&view=netcore-3.1) - .NET Framework
		/// for more information.
		///  for the Xamarin.Forms equivalents of ToString(string, IFormatProvider) - .NET Framework (C# and Visual Basic) | Microsoft Docs
		/// to automatically convert the value to text.
		/// </remarks>
		/// <value>
		/// The bindable property is represented by the <see cref="AutoCalloutLabelPrecisionProperty" /> field.  Value must not be null.  Default value is <c>5</c>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.Int32 AutoCalloutLabelPrecision {
			// GetValue returns object, and this unboxing cast needs the stored value to be exactly
			// Int32. The Int32 default and the conversion Xamarin.Forms applies on SetValue
			// provide that.
			get {   return (System.Int32) this.GetValue( CalloutLayer.AutoCalloutLabelPrecisionProperty );}
			// Setting through this property, through SetValue or through a binding all pass the
			// same validate callback, so every path marks the property the same way.
			set {   this.SetValue( CalloutLayer.AutoCalloutLabelPrecisionProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="CalloutBackground"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="CalloutBackground"/>
		public static readonly BindableProperty CalloutBackgroundProperty;
		/// <summary>
		/// Gets or sets the brush to use to fill the Callout's label's background area.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="CalloutBackgroundProperty" /> field.  Value can be null.   Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public XFB CalloutBackground {
			// A reference cast, so it returns null until a brush is set.
			get {   return (XFB) this.GetValue( CalloutLayer.CalloutBackgroundProperty );}
			set {   this.SetValue( CalloutLayer.CalloutBackgroundProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="CalloutCollisionMode"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="CalloutCollisionMode"/>
		public static readonly BindableProperty CalloutCollisionModeProperty;
		/// <summary>
		/// Gets or sets a value that specifies the collision detection strategy used when
		/// choosing to either show or hide a callout during the rendering/measuring phase.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="CalloutCollisionModeProperty" /> field.  Value must not be null.  Default value is <see cref="Infragistics.XamarinForms.Controls.Charts.CalloutCollisionMode.Auto"/>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public CalloutCollisionMode CalloutCollisionMode {
			// A value-type cast; it returns Auto until another mode is set.
			get {   return (CalloutCollisionMode) this.GetValue( CalloutLayer.CalloutCollisionModeProperty );}
			set {   this.SetValue( CalloutLayer.CalloutCollisionModeProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="CalloutInterpolatedValuePrecision"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="CalloutInterpolatedValuePrecision"/>
		public static readonly BindableProperty CalloutInterpolatedValuePrecisionProperty;
		/// <summary>
		/// Gets or sets the precision to use when converting the value for a Callout into a string
		/// when <see cref="IsAutoCalloutBehaviorEnabled"/> is true and <see cref="KeyMemberPath"/> is used.
		/// </summary>
		/// <remarks>
		/// Text formatting is used to convert values to strings. Use of a numeric
		/// pattern is required. See Remarks on the Double.ToString Method (String) (https://docs.microsoft.com/en-us/dotnet/api/system.string.format#sample-formatting-operations?redirectedfrom=MSDN&view=netcore-3.1) - .NET Framework
		/// for more information.
		///  for the Xamarin.Forms equivalents of ToString(string, IFormatProvider) - .NET Framework (C# and Visual Basic) | Microsoft Docs
		/// </remarks>
		/// <value>
		/// The bindable property is represented by the <see cref="CalloutInterpolatedValuePrecisionProperty" /> field.  Value must not be null.  Default value is <c>0</c>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.Int32 CalloutInterpolatedValuePrecision {
			get {   return (System.Int32) this.GetValue( CalloutLayer.CalloutInterpolatedValuePrecisionProperty );}
			set {   this.SetValue( CalloutLayer.CalloutInterpolatedValuePrecisionProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="CalloutLeaderBrush"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="CalloutLeaderBrush"/>
		public static readonly BindableProperty CalloutLeaderBrushProperty;
		/// <summary>
		/// Gets or sets the brush to use to draw the leader which connects callouts
		/// that are moved away from their normally calculated container position,
		/// to their original container's position.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="CalloutLeaderBrushProperty" /> field.  Value can be null.   Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public XFB CalloutLeaderBrush {
			get {   return (XFB) this.GetValue( CalloutLayer.CalloutLeaderBrushProperty );}
			set {   this.SetValue( CalloutLayer.CalloutLeaderBrushProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="CalloutOutline"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="CalloutOutline"/>
		public static readonly BindableProperty CalloutOutlineProperty;
		/// <summary>
		/// Gets or sets the brush to use to draw the Callout's outline.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="CalloutOutlineProperty" /> field.  Value can be null.   Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public XFB CalloutOutline {
			get {   return (XFB) this.GetValue( CalloutLayer.CalloutOutlineProperty );}
			set {   this.SetValue( CalloutLayer.CalloutOutlineProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="CalloutPaddingBottom"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="CalloutPaddingBottom"/>
		public static readonly BindableProperty CalloutPaddingBottomProperty;
		/// <summary>
		/// Gets or sets the Callout's bottom padding.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="CalloutPaddingBottomProperty" /> field.  Value must not be null.  Default value is <c>nan</c>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.Double CalloutPaddingBottom {
			// Returns NaN until a value is set.
			get {   return (System.Double) this.GetValue( CalloutLayer.CalloutPaddingBottomProperty );}
			set {   this.SetValue( CalloutLayer.CalloutPaddingBottomProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="CalloutPaddingLeft"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="CalloutPaddingLeft"/>
		public static readonly BindableProperty CalloutPaddingLeftProperty;
		/// <summary>
		/// Gets or sets the Callout's left padding.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="CalloutPaddingLeftProperty" /> field.  Value must not be null.  Default value is <c>nan</c>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.Double CalloutPaddingLeft {
			get {   return (System.Double) this.GetValue( CalloutLayer.CalloutPaddingLeftProperty );}
			set {   this.SetValue( CalloutLayer.CalloutPaddingLeftProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="CalloutPaddingRight"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="CalloutPaddingRight"/>
		public static readonly BindableProperty CalloutPaddingRightProperty;
		/// <summary>
		/// Gets or sets the Callout's right padding.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="CalloutPaddingRightProperty" /> field.  Value must not be null.  Default value is <c>nan</c>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.Double CalloutPaddingRight {
			get {   return (System.Double) this.GetValue( CalloutLayer.CalloutPaddingRightProperty );}
			set {   this.SetValue( CalloutLayer.CalloutPaddingRightProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="CalloutPaddingTop"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="CalloutPaddingTop"/>
		public static readonly BindableProperty CalloutPaddingTopProperty;
		/// <summary>
		/// Gets or sets the Callout's top padding.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="CalloutPaddingTopProperty" /> field.  Value must not be null.  Default value is <c>nan</c>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.Double CalloutPaddingTop {
			get {   return (System.Double) this.GetValue( CalloutLayer.CalloutPaddingTopProperty );}
			set {   this.SetValue( CalloutLayer.CalloutPaddingTopProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="CalloutPositionPadding"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="CalloutPositionPadding"/>
		public static readonly BindableProperty CalloutPositionPaddingProperty;
		/// <summary>
		/// Gets or sets a value that determines the amount of space to add to the callout second point pad
		/// which is applied when the associated data item has active selection.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="CalloutPositionPaddingProperty" /> field.  Value must not be null.  Default value is <c>0.0</c>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.Double CalloutPositionPadding {
			get {   return (System.Double) this.GetValue( CalloutLayer.CalloutPositionPaddingProperty );}
			set {   this.SetValue( CalloutLayer.CalloutPositionPaddingProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="CalloutStrokeThickness"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="CalloutStrokeThickness"/>
		public static readonly BindableProperty CalloutStrokeThicknessProperty;
		/// <summary>
		/// Gets or sets the Callout's stroke thickness.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="CalloutStrokeThicknessProperty" /> field.  Value must not be null.  Default value is <c>0.0</c>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.Double CalloutStrokeThickness {
			get {   return (System.Double) this.GetValue( CalloutLayer.CalloutStrokeThicknessProperty );}
			set {   this.SetValue( CalloutLayer.CalloutStrokeThicknessProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="CalloutTextColor"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="CalloutTextColor"/>
		public static readonly BindableProperty CalloutTextColorProperty;
		/// <summary>
		/// Gets or sets the brush to use to draw the Callout's label's text.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="CalloutTextColorProperty" /> field.  Value can be null.   Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public XFB CalloutTextColor {
			get {   return (XFB) this.GetValue( CalloutLayer.CalloutTextColorProperty );}
			set {   this.SetValue( CalloutLayer.CalloutTextColorProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="CollisionChannel"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="CollisionChannel"/>
		public static readonly BindableProperty CollisionChannelProperty;
		/// <summary>
		/// Gets or sets the CollisionChannel.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="CollisionChannelProperty" /> field.  Value can be null.   Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.String CollisionChannel {
			// Stored and returned as given; null and empty strings both pass the validator.
			get {   return (System.String) this.GetValue( CalloutLayer.CollisionChannelProperty );}
			set {   this.SetValue( CalloutLayer.CollisionChannelProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="ContentMemberPath"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="ContentMemberPath"/>
		public static readonly BindableProperty ContentMemberPathProperty;
		/// <summary>
		/// Gets or sets the member or property on the item to use as the Callout's content.
		/// When null, the m_ItemsSource underlying collection object is used as the content.
		/// </summary>
		/// <remarks>
		/// If ContentMemberPath and LabelMemberPath are empty, the first two values
		/// of the underlying collection are used as content and label
		/// (for callouts with both content and labels).
		///
		/// If ContentMemberPath or LabelMemberPath are set, then X
		/// values are taken from the corresponding property or member.
		///
		/// For callouts with two-values (XYBAR, BAR, POLAR, RADAR), it is the first value that is taken, which is frequently the XMemberPath.
		/// </remarks>
		/// <value>
		/// The bindable property is represented by the <see cref="ContentMemberPathProperty" /> field.  Value can be null.   Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.String ContentMemberPath {
			get {   return (System.String) this.GetValue( CalloutLayer.ContentMemberPathProperty );}
			set {   this.SetValue( CalloutLayer.ContentMemberPathProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="IsAutoCalloutBehaviorEnabled"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="IsAutoCalloutBehaviorEnabled"/>
		public static readonly BindableProperty IsAutoCalloutBehaviorEnabledProperty;
		/// <summary>
		/// Gets or sets whether this layer will automatically create callouts. When true, each
		/// index in the AnnotationLayer.ItemsSource will be given a display, unless the
		/// item in the ItemsSource is explicitly set to a Hidden value.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="IsAutoCalloutBehaviorEnabledProperty" /> field.  Value must not be null.  Default value is <c>false</c>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.Boolean IsAutoCalloutBehaviorEnabled {
			get {   return (System.Boolean) this.GetValue( CalloutLayer.IsAutoCalloutBehaviorEnabledProperty );}
			set {   this.SetValue( CalloutLayer.IsAutoCalloutBehaviorEnabledProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="IsCalloutOffsettingEnabled"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="IsCalloutOffsettingEnabled"/>
		public static readonly BindableProperty IsCalloutOffsettingEnabledProperty;
		/// <summary>
		/// Gets or sets whether this layer allows callouts to be moved away from their bound chart element when
		/// the callouts would otherwise be colliding.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="IsCalloutOffsettingEnabledProperty" /> field.  Value must not be null.  Default value is <c>true</c>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.Boolean IsCalloutOffsettingEnabled {
			get {   return (System.Boolean) this.GetValue( CalloutLayer.IsCalloutOffsettingEnabledProperty );}
			set {   this.SetValue( CalloutLayer.IsCalloutOffsettingEnabledProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="IsCustomCalloutStyleEnabled"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="IsCustomCalloutStyleEnabled"/>
		public static readonly BindableProperty IsCustomCalloutStyleEnabledProperty;
		/// <summary>
		/// Gets or sets whether the custom callout style is enabled.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="IsCustomCalloutStyleEnabledProperty" /> field.  Value must not be null.  Default value is <c>false</c>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.Boolean IsCustomCalloutStyleEnabled {
			get {   return (System.Boolean) this.GetValue( CalloutLayer.IsCustomCalloutStyleEnabledProperty );}
			set {   this.SetValue( CalloutLayer.IsCustomCalloutStyleEnabledProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="KeyMemberPath"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="KeyMemberPath"/>
		public static readonly BindableProperty KeyMemberPathProperty;
		/// <summary>
		/// Gets or sets the value to use as the data series' key when interpolating values.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="KeyMemberPathProperty" /> field.  Value can be null.   Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.String KeyMemberPath {
			get {   return (System.String) this.GetValue( CalloutLayer.KeyMemberPathProperty );}
			set {   this.SetValue( CalloutLayer.KeyMemberPathProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="LabelFontAttributes"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="LabelFontAttributes"/>
		public static readonly BindableProperty LabelFontAttributesProperty;
		/// <summary>
		/// Gets or sets the font attributes to use for the callout's text.
		/// Only used when <see cref="IsCustomCalloutStyleEnabled"/> is true.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="LabelFontAttributesProperty" /> field.  Value must not be null.  Default value is <see cref="Xamarin.Forms.FontAttributes.None"/>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public Xamarin.Forms.FontAttributes LabelFontAttributes {
			get {   return (Xamarin.Forms.FontAttributes) this.GetValue( CalloutLayer.LabelFontAttributesProperty );}
			set {   this.SetValue( CalloutLayer.LabelFontAttributesProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="LabelFontFamily"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="LabelFontFamily"/>
		public static readonly BindableProperty LabelFontFamilyProperty;
		/// <summary>
		/// Gets or sets the font family to use for the callout's text.
		/// Only used when <see cref="IsCustomCalloutStyleEnabled"/> is true.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="LabelFontFamilyProperty" /> field.  Value must not be null.  Default value is <c>Verdana</c>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.String LabelFontFamily {
			get {   return (System.String) this.GetValue( CalloutLayer.LabelFontFamilyProperty );}
			set {   this.SetValue( CalloutLayer.LabelFontFamilyProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="LabelFontSize"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="LabelFontSize"/>
		public static readonly BindableProperty LabelFontSizeProperty;
		/// <summary>
		/// Gets or sets the font size to use for the callout's text.
		/// Only used when <see cref="IsCustomCalloutStyleEnabled"/> is true.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="LabelFontSizeProperty" /> field.  Value must not be null.  Default value is <c>11.0</c>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		[Xamarin.Forms.TypeConverterAttribute(typeof(Xamarin.Forms.FontSizeConverter))]
		public System.Double LabelFontSize {
			// Always a Double here, because the converter has already turned any named size into a
			// number.
			get {   return (System.Double) this.GetValue( CalloutLayer.LabelFontSizeProperty );}
			set {   this.SetValue( CalloutLayer.LabelFontSizeProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="LabelMemberPath"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="LabelMemberPath"/>
		public static readonly BindableProperty LabelMemberPathProperty;
		/// <summary>
		/// Gets or sets the member or property on the item to use as the Callout's label.
		/// </summary>
		/// <remarks>
		/// If ContentMemberPath and LabelMemberPath are empty, the first two values
		/// of the underlying collection are used as content and label
		/// (for callouts with both content and labels).
		///
		/// If ContentMemberPath or LabelMemberPath are set, then X
		/// values are taken from the corresponding property or member.
		///
		/// For callouts with two-values (XYBAR, BAR, POLAR, RADAR), it is the second value that is taken, which is frequently the YMemberPath.
		/// </remarks>
		/// <value>
		/// The bindable property is represented by the <see cref="LabelMemberPathProperty" /> field.  Value can be null.   Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.String LabelMemberPath {
			get {   return (System.String) this.GetValue( CalloutLayer.LabelMemberPathProperty );}
			set {   this.SetValue( CalloutLayer.LabelMemberPathProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="TargetSeries"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="TargetSeries"/>
		public static readonly BindableProperty TargetSeriesProperty;
		/// <summary>
		/// Gets or sets the series targeted by this CalloutLayer.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="TargetSeriesProperty" /> field.  Value can be null.   Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		[Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
		public Series TargetSeries {
			// Returns null until a series is assigned.
			get {   return (Series) this.GetValue( CalloutLayer.TargetSeriesProperty );}
			set {   this.SetValue( CalloutLayer.TargetSeriesProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="UseValueForAutoCalloutLabels"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="UseValueForAutoCalloutLabels"/>
		public static readonly BindableProperty UseValueForAutoCalloutLabelsProperty;
		/// <summary>
		/// Gets or sets wether <see cref="IsAutoCalloutBehaviorEnabled"/> is enabled when using a sequence.
		/// </summary>
		/// <value>
		/// The bindable property is represented by the <see cref="UseValueForAutoCalloutLabelsProperty" /> field.  Value must not be null.  Default value is <c>true</c>.  Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.Boolean UseValueForAutoCalloutLabels {
			get {   return (System.Boolean) this.GetValue( CalloutLayer.UseValueForAutoCalloutLabelsProperty );}
			set {   this.SetValue( CalloutLayer.UseValueForAutoCalloutLabelsProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="XMemberPath"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="XMemberPath"/>
		public static readonly BindableProperty XMemberPathProperty;
		/// <summary>
		/// Gets or sets the member/property of the items to use as X values.
		/// </summary>
		/// <remarks>
		/// If ContentMemberPath and LabelMemberPath are empty, the first two values of the underlying collection are used as Content and Label (for callouts with both content and labels).
		///
		/// If ContentMemberPath or LabelMemberPath are set, then X values are taken from the corresponding property or member.
		///
		/// For callouts with two-values (XYBAR, BAR, POLAR, RADAR), it is the first value that is taken, which is frequently the XMemberPath.
		/// </remarks>
		/// <value>
		/// The bindable property is represented by the <see cref="XMemberPathProperty" /> field.  Value can be null.   Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.String XMemberPath {
			// Null until set. The path is stored as given, with no check here that such a member
			// exists.
			get {   return (System.String) this.GetValue( CalloutLayer.XMemberPathProperty );}
			set {   this.SetValue( CalloutLayer.XMemberPathProperty, value );}
		}
		/// <summary>
		/// Identifies the <see cref="YMemberPath"/> property.
		/// </summary>
		/// <value>
		/// Use this value to configure a data binding in the <see cref="Xamarin.Forms.BindableObject.SetBinding"/> or <see cref="Xamarin.Forms.BindableObject.SetValue"/> methods.
		/// </value>
		/// <seealso cref="YMemberPath"/>
		public static readonly BindableProperty YMemberPathProperty;
		/// <summary>
		/// Gets or sets the member/property of the items to use as Y values.
		/// </summary>
		/// <remarks>
		/// If ContentMemberPath and LabelMemberPath are empty, the first two values of the underlying collection are used as Content and Label (for callouts with both content and labels).
		///
		/// If ContentMemberPath or LabelMemberPath are set, then X values are taken from the corresponding property or member.
		///
		/// For callouts with two-values (XYBAR, BAR, POLAR, RADAR), it is the second value that is taken, which is frequently the YMemberPath.
		/// </remarks>
		/// <value>
		/// The bindable property is represented by the <see cref="YMemberPathProperty" /> field.  Value can be null.   Use this value to configure a data binding in the  <see cref="Xamarin.Forms.BindableObject.SetValue"/> or <see cref="Xamarin.Forms.BindableObject.SetBinding"/> methods.
		/// </value>
		public System.String YMemberPath {
			get {   return (System.String) this.GetValue( CalloutLayer.YMemberPathProperty );}
			set {   this.SetValue( CalloutLayer.YMemberPathProperty, value );}
		}
		#endregion
	}
}
