using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using Infragistics.XamarinForms;
using Infragistics.XamarinForms.Controls;
using Infragistics.Core;
using Infragistics.Portable.Runtime;
using System.Windows;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// A sparline displays iconic data representation and categorization by delineating bars based on scalar values, maximums and minimums.
	/// </summary>
	[RenderWith(typeof(XamSparklineRenderer))]
	public class XamSparkline : ViewBase, IXFWidgetExternalObject
	{
		private object _concreteObject;
		private IXamSparklineImplementation _implementation;
		private SparklineFormatLabelEventHandler _formatLabel;
		/// <summary>
		/// Registered read-only, and the key stays internal, so only this assembly can change
		/// ActualPixelScalingRatio, through the internal setter. It starts at 1, while
		/// PixelScalingRatio starts at NaN. Every property below passes a validation callback that
		/// calls MarkHasValue with the property's name and then returns true. That callback never
		/// rejects a value.
		/// </summary>
		internal static readonly Xamarin.Forms.BindablePropertyKey ActualPixelScalingRatioPropertyKey =
            Xamarin.Forms.BindableProperty.CreateReadOnly("ActualPixelScalingRatio", typeof(double), typeof(XamSparkline), (double)(1), BindingMode.OneWayToSource);
        /// <summary> 
		/// Identifies the read-only ActualPixelScalingRatio property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty ActualPixelScalingRatioProperty = ActualPixelScalingRatioPropertyKey.BindableProperty;
        /// <summary> 
		/// Identifies the Brush property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty BrushProperty =
            Xamarin.Forms.BindableProperty.Create("Brush", typeof(Brush), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("Brush"); return true; });
        /// <summary> 
		/// Identifies the DisplayType property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty DisplayTypeProperty =
            Xamarin.Forms.BindableProperty.Create("DisplayType", typeof(SparklineDisplayType), typeof(XamSparkline), SparklineDisplayType.Line, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("DisplayType"); return true; });
        /// <summary> 
		/// Identifies the FirstMarkerBrush property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty FirstMarkerBrushProperty =
            Xamarin.Forms.BindableProperty.Create("FirstMarkerBrush", typeof(Brush), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("FirstMarkerBrush"); return true; });
        /// <summary> 
		/// Identifies the FirstMarkerSize property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty FirstMarkerSizeProperty =
            Xamarin.Forms.BindableProperty.Create("FirstMarkerSize", typeof(double), typeof(XamSparkline), (double)(3), BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("FirstMarkerSize"); return true; });
        /// <summary> 
		/// Identifies the FirstMarkerVisibility property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty FirstMarkerVisibilityProperty =
            Xamarin.Forms.BindableProperty.Create("FirstMarkerVisibility", typeof(Infragistics.Core.Visibility), typeof(XamSparkline), Infragistics.Core.Visibility.Collapsed, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("FirstMarkerVisibility"); return true; });
        /// <summary> 
		/// Identifies the FontAttributes property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty FontAttributesProperty =
            Xamarin.Forms.BindableProperty.Create("FontAttributes", typeof(Xamarin.Forms.FontAttributes), typeof(XamSparkline), FontAttributes.None, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("FontAttributes"); return true; });
        /// <summary> 
		/// Identifies the FontFamily property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty FontFamilyProperty =
            Xamarin.Forms.BindableProperty.Create("FontFamily", typeof(string), typeof(XamSparkline), "Verdana", BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("FontFamily"); return true; });
        /// <summary> 
		/// Identifies the FontSize property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty FontSizeProperty =
            Xamarin.Forms.BindableProperty.Create("FontSize", typeof(double), typeof(XamSparkline), (double)(11), BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("FontSize"); return true; });
        /// <summary> 
		/// Identifies the HighMarkerBrush property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty HighMarkerBrushProperty =
            Xamarin.Forms.BindableProperty.Create("HighMarkerBrush", typeof(Brush), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("HighMarkerBrush"); return true; });
        /// <summary> 
		/// Identifies the HighMarkerSize property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty HighMarkerSizeProperty =
            Xamarin.Forms.BindableProperty.Create("HighMarkerSize", typeof(double), typeof(XamSparkline), (double)(3), BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("HighMarkerSize"); return true; });
        /// <summary> 
		/// Identifies the HighMarkerVisibility property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty HighMarkerVisibilityProperty =
            Xamarin.Forms.BindableProperty.Create("HighMarkerVisibility", typeof(Infragistics.Core.Visibility), typeof(XamSparkline), Infragistics.Core.Visibility.Collapsed, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("HighMarkerVisibility"); return true; });
        /// <summary> 
		/// Identifies the HorizontalAxisBrush property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty HorizontalAxisBrushProperty =
            Xamarin.Forms.BindableProperty.Create("HorizontalAxisBrush", typeof(Brush), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("HorizontalAxisBrush"); return true; });
        /// <summary> 
		/// Identifies the HorizontalAxisVisibility property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty HorizontalAxisVisibilityProperty =
            Xamarin.Forms.BindableProperty.Create("HorizontalAxisVisibility", typeof(Infragistics.Core.Visibility), typeof(XamSparkline), Infragistics.Core.Visibility.Collapsed, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("HorizontalAxisVisibility"); return true; });
        /// <summary> 
		/// Identifies the ItemsSource property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty ItemsSourceProperty =
            Xamarin.Forms.BindableProperty.Create("ItemsSource", typeof(System.Collections.IEnumerable), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("ItemsSource"); return true; });
        /// <summary> 
		/// Identifies the LabelMemberPath property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty LabelMemberPathProperty =
            Xamarin.Forms.BindableProperty.Create("LabelMemberPath", typeof(string), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("LabelMemberPath"); return true; });
        /// <summary> 
		/// Identifies the LastMarkerBrush property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty LastMarkerBrushProperty =
            Xamarin.Forms.BindableProperty.Create("LastMarkerBrush", typeof(Brush), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("LastMarkerBrush"); return true; });
        /// <summary> 
		/// Identifies the LastMarkerSize property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty LastMarkerSizeProperty =
            Xamarin.Forms.BindableProperty.Create("LastMarkerSize", typeof(double), typeof(XamSparkline), (double)(3), BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("LastMarkerSize"); return true; });
        /// <summary> 
		/// Identifies the LastMarkerVisibility property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty LastMarkerVisibilityProperty =
            Xamarin.Forms.BindableProperty.Create("LastMarkerVisibility", typeof(Infragistics.Core.Visibility), typeof(XamSparkline), Infragistics.Core.Visibility.Collapsed, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("LastMarkerVisibility"); return true; });
        /// <summary> 
		/// Identifies the LineThickness property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty LineThicknessProperty =
            Xamarin.Forms.BindableProperty.Create("LineThickness", typeof(double), typeof(XamSparkline), (double)(2), BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("LineThickness"); return true; });
        /// <summary> 
		/// Identifies the LowMarkerBrush property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty LowMarkerBrushProperty =
            Xamarin.Forms.BindableProperty.Create("LowMarkerBrush", typeof(Brush), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("LowMarkerBrush"); return true; });
        /// <summary> 
		/// Identifies the LowMarkerSize property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty LowMarkerSizeProperty =
            Xamarin.Forms.BindableProperty.Create("LowMarkerSize", typeof(double), typeof(XamSparkline), (double)(3), BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("LowMarkerSize"); return true; });
        /// <summary> 
		/// Identifies the LowMarkerVisibility property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty LowMarkerVisibilityProperty =
            Xamarin.Forms.BindableProperty.Create("LowMarkerVisibility", typeof(Infragistics.Core.Visibility), typeof(XamSparkline), Infragistics.Core.Visibility.Collapsed, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("LowMarkerVisibility"); return true; });
        /// <summary> 
		/// Identifies the MarkerBrush property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty MarkerBrushProperty =
            Xamarin.Forms.BindableProperty.Create("MarkerBrush", typeof(Brush), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("MarkerBrush"); return true; });
        /// <summary> 
		/// Identifies the MarkerSize property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty MarkerSizeProperty =
            Xamarin.Forms.BindableProperty.Create("MarkerSize", typeof(double), typeof(XamSparkline), (double)(3), BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("MarkerSize"); return true; });
        /// <summary> 
		/// Identifies the MarkerVisibility property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty MarkerVisibilityProperty =
            Xamarin.Forms.BindableProperty.Create("MarkerVisibility", typeof(Infragistics.Core.Visibility), typeof(XamSparkline), Infragistics.Core.Visibility.Collapsed, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("MarkerVisibility"); return true; });
        /// <summary> 
		/// Identifies the NegativeBrush property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty NegativeBrushProperty =
            Xamarin.Forms.BindableProperty.Create("NegativeBrush", typeof(Brush), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("NegativeBrush"); return true; });
        /// <summary> 
		/// Identifies the NegativeMarkerBrush property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty NegativeMarkerBrushProperty =
            Xamarin.Forms.BindableProperty.Create("NegativeMarkerBrush", typeof(Brush), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("NegativeMarkerBrush"); return true; });
        /// <summary> 
		/// Identifies the NegativeMarkerSize property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty NegativeMarkerSizeProperty =
            Xamarin.Forms.BindableProperty.Create("NegativeMarkerSize", typeof(double), typeof(XamSparkline), (double)(3), BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("NegativeMarkerSize"); return true; });
        /// <summary> 
		/// Identifies the NegativeMarkerVisibility property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty NegativeMarkerVisibilityProperty =
            Xamarin.Forms.BindableProperty.Create("NegativeMarkerVisibility", typeof(Infragistics.Core.Visibility), typeof(XamSparkline), Infragistics.Core.Visibility.Collapsed, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("NegativeMarkerVisibility"); return true; });
        /// <summary> 
		/// Identifies the NormalRangeFill property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty NormalRangeFillProperty =
            Xamarin.Forms.BindableProperty.Create("NormalRangeFill", typeof(Brush), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("NormalRangeFill"); return true; });
        /// <summary> 
		/// Identifies the NormalRangeMaximum property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty NormalRangeMaximumProperty =
            Xamarin.Forms.BindableProperty.Create("NormalRangeMaximum", typeof(double), typeof(XamSparkline), (double)(0), BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("NormalRangeMaximum"); return true; });
        /// <summary> 
		/// Identifies the NormalRangeMinimum property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty NormalRangeMinimumProperty =
            Xamarin.Forms.BindableProperty.Create("NormalRangeMinimum", typeof(double), typeof(XamSparkline), (double)(0), BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("NormalRangeMinimum"); return true; });
        /// <summary> 
		/// Identifies the NormalRangeVisibility property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty NormalRangeVisibilityProperty =
            Xamarin.Forms.BindableProperty.Create("NormalRangeVisibility", typeof(Infragistics.Core.Visibility), typeof(XamSparkline), Infragistics.Core.Visibility.Collapsed, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("NormalRangeVisibility"); return true; });
        /// <summary> 
		/// Identifies the PixelScalingRatio property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty PixelScalingRatioProperty =
            Xamarin.Forms.BindableProperty.Create("PixelScalingRatio", typeof(double), typeof(XamSparkline), double.NaN, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("PixelScalingRatio"); return true; });
        /// <summary> 
		/// Identifies the TextColor property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty TextColorProperty =
            Xamarin.Forms.BindableProperty.Create("TextColor", typeof(Brush), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("TextColor"); return true; });
        /// <summary> 
		/// Identifies the TrendLineBrush property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty TrendLineBrushProperty =
            Xamarin.Forms.BindableProperty.Create("TrendLineBrush", typeof(Brush), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("TrendLineBrush"); return true; });
        /// <summary> 
		/// Identifies the TrendLinePeriod property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty TrendLinePeriodProperty =
            Xamarin.Forms.BindableProperty.Create("TrendLinePeriod", typeof(int), typeof(XamSparkline), (int)(7), BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("TrendLinePeriod"); return true; });
        /// <summary> 
		/// Identifies the TrendLineThickness property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty TrendLineThicknessProperty =
            Xamarin.Forms.BindableProperty.Create("TrendLineThickness", typeof(double), typeof(XamSparkline), (double)(1.5), BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("TrendLineThickness"); return true; });
        /// <summary> 
		/// Identifies the TrendLineType property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty TrendLineTypeProperty =
            Xamarin.Forms.BindableProperty.Create("TrendLineType", typeof(TrendLineType), typeof(XamSparkline), TrendLineType.None, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("TrendLineType"); return true; });
        /// <summary> 
		/// Identifies the UnknownValuePlotting property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty UnknownValuePlottingProperty =
            Xamarin.Forms.BindableProperty.Create("UnknownValuePlotting", typeof(UnknownValuePlotting), typeof(XamSparkline), UnknownValuePlotting.DontPlot, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("UnknownValuePlotting"); return true; });
        /// <summary> 
		/// Identifies the ValueMemberPath property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty ValueMemberPathProperty =
            Xamarin.Forms.BindableProperty.Create("ValueMemberPath", typeof(string), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("ValueMemberPath"); return true; });
        /// <summary> 
		/// Identifies the VerticalAxisBrush property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty VerticalAxisBrushProperty =
            Xamarin.Forms.BindableProperty.Create("VerticalAxisBrush", typeof(Brush), typeof(XamSparkline), null, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("VerticalAxisBrush"); return true; });
        /// <summary> 
		/// Identifies the VerticalAxisVisibility property.
        /// </summary> 
		public static readonly Xamarin.Forms.BindableProperty VerticalAxisVisibilityProperty =
            Xamarin.Forms.BindableProperty.Create("VerticalAxisVisibility", typeof(Infragistics.Core.Visibility), typeof(XamSparkline), Infragistics.Core.Visibility.Collapsed, BindingMode.OneWay, (o, v) => { ((XamSparkline)o).MarkHasValue("VerticalAxisVisibility"); return true; });
		/// <summary>
		/// Runs once, before the first instance is created or any static member is used. The static
		/// field initializers above run before this body, so every BindableProperty already exists
		/// when the registrations run.
		/// </summary>
		static XamSparkline()
		{
			SparklineXfRendererExternalObjectRegistration.Init();
			SparklineXFExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XamSparkline"/> class.
		/// </summary>
		public XamSparkline()
		{
			// OnCreated has an empty body, and the constructor sets nothing itself, so every
			// property starts at its registered default.
			this.OnCreated();
		}
		/// <summary>
		/// Gets the value of the ActualPixelScalingRatio property.
		/// </summary>
		public double ActualPixelScalingRatio
		{
			get
			{
				return (double)this.GetValue(ActualPixelScalingRatioProperty);
			}
			// Writes through the key. Xamarin.Forms refuses SetValue on the public read-only
			// property, so the key is the only way in.
			internal set
			{
				this.SetValue(XamSparkline.ActualPixelScalingRatioPropertyKey, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.Brush"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.BrushProperty"/>
		public Brush Brush
		{
			// Null by default, like every Brush property in this class.
			get
			{
				return (Brush)this.GetValue(BrushProperty);
			}
			set
			{
				this.SetValue(BrushProperty, value);
			}
		}
		/// <summary>
		/// Plain storage with no change notification. It is set from elsewhere in this assembly and
		/// read by XFInternalObject.
		/// </summary>
		internal object ConcreteObject
		{
			get
			{
				return this._concreteObject;
			}
			set
			{
				this._concreteObject = value;
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.DisplayType"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.DisplayTypeProperty"/>
		public SparklineDisplayType DisplayType
		{
			// Defaults to Line.
			get
			{
				return (SparklineDisplayType)this.GetValue(DisplayTypeProperty);
			}
			set
			{
				this.SetValue(DisplayTypeProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.FirstMarkerBrush"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.FirstMarkerBrushProperty"/>
		public Brush FirstMarkerBrush
		{
			get
			{
				return (Brush)this.GetValue(FirstMarkerBrushProperty);
			}
			set
			{
				this.SetValue(FirstMarkerBrushProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.FirstMarkerSize"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.FirstMarkerSizeProperty"/>
		public double FirstMarkerSize
		{
			get
			{
				return (double)this.GetValue(FirstMarkerSizeProperty);
			}
			set
			{
				this.SetValue(FirstMarkerSizeProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.FirstMarkerVisibility"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.FirstMarkerVisibilityProperty"/>
		public Infragistics.Core.Visibility FirstMarkerVisibility
		{
			// Defaults to Collapsed. Every marker, axis and normal range visibility has the same
			// default, so those parts stay hidden until set.
			get
			{
				return (Infragistics.Core.Visibility)this.GetValue(FirstMarkerVisibilityProperty);
			}
			set
			{
				this.SetValue(FirstMarkerVisibilityProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.FontAttributes"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.FontAttributesProperty"/>
		public Xamarin.Forms.FontAttributes FontAttributes
		{
			get
			{
				return (Xamarin.Forms.FontAttributes)this.GetValue(FontAttributesProperty);
			}
			set
			{
				this.SetValue(FontAttributesProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.FontFamily"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.FontFamilyProperty"/>
		public string FontFamily
		{
			get
			{
				// Defaults to "Verdana".
				return (string)this.GetValue(FontFamilyProperty);
			}
			set
			{
				this.SetValue(FontFamilyProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.FontSize"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.FontSizeProperty"/>
		[Xamarin.Forms.TypeConverter(typeof(FontSizeConverter))]
		public double FontSize
		{
			get
			{
				return (double)this.GetValue(FontSizeProperty);
			}
			// Defaults to 11. The FontSizeConverter attribute lets XAML give a named size as well
			// as a number.
			set
			{
				this.SetValue(FontSizeProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.HighMarkerBrush"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.HighMarkerBrushProperty"/>
		public Brush HighMarkerBrush
		{
			get
			{
				return (Brush)this.GetValue(HighMarkerBrushProperty);
			}
			set
			{
				this.SetValue(HighMarkerBrushProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.HighMarkerSize"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.HighMarkerSizeProperty"/>
		public double HighMarkerSize
		{
			get
			{
				return (double)this.GetValue(HighMarkerSizeProperty);
			}
			set
			{
				this.SetValue(HighMarkerSizeProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.HighMarkerVisibility"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.HighMarkerVisibilityProperty"/>
		public Infragistics.Core.Visibility HighMarkerVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)this.GetValue(HighMarkerVisibilityProperty);
			}
			set
			{
				this.SetValue(HighMarkerVisibilityProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.HorizontalAxisBrush"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.HorizontalAxisBrushProperty"/>
		public Brush HorizontalAxisBrush
		{
			get
			{
				return (Brush)this.GetValue(HorizontalAxisBrushProperty);
			}
			set
			{
				this.SetValue(HorizontalAxisBrushProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.HorizontalAxisVisibility"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.HorizontalAxisVisibilityProperty"/>
		public Infragistics.Core.Visibility HorizontalAxisVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)this.GetValue(HorizontalAxisVisibilityProperty);
			}
			set
			{
				this.SetValue(HorizontalAxisVisibilityProperty, value);
			}
		}
		/// <summary>
		/// Read-only from outside. In this class only InitializeImplementation replaces it, and
		/// that method also moves the FormatLabel hook.
		/// </summary>
		internal IXamSparklineImplementation Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		[JsonAPITreatAsRef()]
		[TSWidgetMemberName("dataSource")]
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.ItemsSource"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.ItemsSourceProperty"/>
		public System.Collections.IEnumerable ItemsSource
		{
			// Null by default, and any IEnumerable is accepted.
			get
			{
				return (System.Collections.IEnumerable)this.GetValue(ItemsSourceProperty);
			}
			set
			{
				this.SetValue(ItemsSourceProperty, value);
			}
		}
		/// <summary>
		/// Explicit interface member, reachable only through an IXFWidgetExternalObject reference.
		/// The result is whatever WidgetUtilities.FromExternalObject makes of ConcreteObject, which
		/// stays null until something assigns it.
		/// </summary>
		object IXFWidgetExternalObject.XFInternalObject
		{
			get
			{
				return WidgetUtilities.FromExternalObject(this.ConcreteObject);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.LabelMemberPath"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.LabelMemberPathProperty"/>
		public string LabelMemberPath
		{
			get
			{
				return (string)this.GetValue(LabelMemberPathProperty);
			}
			set
			{
				this.SetValue(LabelMemberPathProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.LastMarkerBrush"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.LastMarkerBrushProperty"/>
		public Brush LastMarkerBrush
		{
			get
			{
				return (Brush)this.GetValue(LastMarkerBrushProperty);
			}
			set
			{
				this.SetValue(LastMarkerBrushProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.LastMarkerSize"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.LastMarkerSizeProperty"/>
		public double LastMarkerSize
		{
			get
			{
				return (double)this.GetValue(LastMarkerSizeProperty);
			}
			set
			{
				this.SetValue(LastMarkerSizeProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.LastMarkerVisibility"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.LastMarkerVisibilityProperty"/>
		public Infragistics.Core.Visibility LastMarkerVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)this.GetValue(LastMarkerVisibilityProperty);
			}
			set
			{
				this.SetValue(LastMarkerVisibilityProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.LineThickness"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.LineThicknessProperty"/>
		public double LineThickness
		{
			get
			{
				return (double)this.GetValue(LineThicknessProperty);
			}
			set
			{
				this.SetValue(LineThicknessProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.LowMarkerBrush"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.LowMarkerBrushProperty"/>
		public Brush LowMarkerBrush
		{
			get
			{
				return (Brush)this.GetValue(LowMarkerBrushProperty);
			}
			set
			{
				this.SetValue(LowMarkerBrushProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.LowMarkerSize"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.LowMarkerSizeProperty"/>
		public double LowMarkerSize
		{
			get
			{
				return (double)this.GetValue(LowMarkerSizeProperty);
			}
			set
			{
				this.SetValue(LowMarkerSizeProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.LowMarkerVisibility"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.LowMarkerVisibilityProperty"/>
		public Infragistics.Core.Visibility LowMarkerVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)this.GetValue(LowMarkerVisibilityProperty);
			}
			set
			{
				this.SetValue(LowMarkerVisibilityProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.MarkerBrush"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.MarkerBrushProperty"/>
		public Brush MarkerBrush
		{
			get
			{
				return (Brush)this.GetValue(MarkerBrushProperty);
			}
			set
			{
				this.SetValue(MarkerBrushProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.MarkerSize"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.MarkerSizeProperty"/>
		public double MarkerSize
		{
			get
			{
				return (double)this.GetValue(MarkerSizeProperty);
			}
			set
			{
				this.SetValue(MarkerSizeProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.MarkerVisibility"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.MarkerVisibilityProperty"/>
		public Infragistics.Core.Visibility MarkerVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)this.GetValue(MarkerVisibilityProperty);
			}
			set
			{
				this.SetValue(MarkerVisibilityProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.NegativeBrush"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.NegativeBrushProperty"/>
		public Brush NegativeBrush
		{
			get
			{
				return (Brush)this.GetValue(NegativeBrushProperty);
			}
			set
			{
				this.SetValue(NegativeBrushProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.NegativeMarkerBrush"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.NegativeMarkerBrushProperty"/>
		public Brush NegativeMarkerBrush
		{
			get
			{
				return (Brush)this.GetValue(NegativeMarkerBrushProperty);
			}
			set
			{
				this.SetValue(NegativeMarkerBrushProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.NegativeMarkerSize"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.NegativeMarkerSizeProperty"/>
		public double NegativeMarkerSize
		{
			get
			{
				return (double)this.GetValue(NegativeMarkerSizeProperty);
			}
			set
			{
				this.SetValue(NegativeMarkerSizeProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.NegativeMarkerVisibility"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.NegativeMarkerVisibilityProperty"/>
		public Infragistics.Core.Visibility NegativeMarkerVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)this.GetValue(NegativeMarkerVisibilityProperty);
			}
			set
			{
				this.SetValue(NegativeMarkerVisibilityProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.NormalRangeFill"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.NormalRangeFillProperty"/>
		public Brush NormalRangeFill
		{
			get
			{
				return (Brush)this.GetValue(NormalRangeFillProperty);
			}
			set
			{
				this.SetValue(NormalRangeFillProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.NormalRangeMaximum"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.NormalRangeMaximumProperty"/>
		public double NormalRangeMaximum
		{
			// Both range bounds default to 0. Nothing here checks that the minimum stays at or
			// below the maximum.
			get
			{
				return (double)this.GetValue(NormalRangeMaximumProperty);
			}
			set
			{
				this.SetValue(NormalRangeMaximumProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.NormalRangeMinimum"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.NormalRangeMinimumProperty"/>
		public double NormalRangeMinimum
		{
			get
			{
				return (double)this.GetValue(NormalRangeMinimumProperty);
			}
			set
			{
				this.SetValue(NormalRangeMinimumProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.NormalRangeVisibility"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.NormalRangeVisibilityProperty"/>
		public Infragistics.Core.Visibility NormalRangeVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)this.GetValue(NormalRangeVisibilityProperty);
			}
			set
			{
				this.SetValue(NormalRangeVisibilityProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.PixelScalingRatio"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.PixelScalingRatioProperty"/>
		public double PixelScalingRatio
		{
			// Defaults to NaN. NaN never equals itself, so test for the unset value with
			// double.IsNaN rather than ==.
			get
			{
				return (double)this.GetValue(PixelScalingRatioProperty);
			}
			set
			{
				this.SetValue(PixelScalingRatioProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.TextColor"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.TextColorProperty"/>
		public Brush TextColor
		{
			get
			{
				return (Brush)this.GetValue(TextColorProperty);
			}
			set
			{
				this.SetValue(TextColorProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.TrendLineBrush"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.TrendLineBrushProperty"/>
		public Brush TrendLineBrush
		{
			get
			{
				return (Brush)this.GetValue(TrendLineBrushProperty);
			}
			set
			{
				this.SetValue(TrendLineBrushProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.TrendLinePeriod"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.TrendLinePeriodProperty"/>
		public int TrendLinePeriod
		{
			// Defaults to 7. Any int is accepted here, including zero or a negative, because the
			// validation callback always returns true.
			get
			{
				return (int)this.GetValue(TrendLinePeriodProperty);
			}
			set
			{
				this.SetValue(TrendLinePeriodProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.TrendLineThickness"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.TrendLineThicknessProperty"/>
		public double TrendLineThickness
		{
			get
			{
				return (double)this.GetValue(TrendLineThicknessProperty);
			}
			set
			{
				this.SetValue(TrendLineThicknessProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.TrendLineType"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.TrendLineTypeProperty"/>
		public TrendLineType TrendLineType
		{
			// Defaults to None. Period, brush and thickness keep their own values whatever the
			// type is.
			get
			{
				return (TrendLineType)this.GetValue(TrendLineTypeProperty);
			}
			set
			{
				this.SetValue(TrendLineTypeProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.UnknownValuePlotting"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.UnknownValuePlottingProperty"/>
		public UnknownValuePlotting UnknownValuePlotting
		{
			// Defaults to DontPlot.
			get
			{
				return (UnknownValuePlotting)this.GetValue(UnknownValuePlottingProperty);
			}
			set
			{
				this.SetValue(UnknownValuePlottingProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.ValueMemberPath"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.ValueMemberPathProperty"/>
		public string ValueMemberPath
		{
			get
			{
				return (string)this.GetValue(ValueMemberPathProperty);
			}
			set
			{
				this.SetValue(ValueMemberPathProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.VerticalAxisBrush"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.VerticalAxisBrushProperty"/>
		public Brush VerticalAxisBrush
		{
			get
			{
				return (Brush)this.GetValue(VerticalAxisBrushProperty);
			}
			set
			{
				this.SetValue(VerticalAxisBrushProperty, value);
			}
		}
		/// <summary>
		/// Gets or sets the value of the <see cref="XamSparkline.VerticalAxisVisibility"/> property.
		/// </summary> 
		/// <seealso cref="XamSparkline.VerticalAxisVisibilityProperty"/>
		public Infragistics.Core.Visibility VerticalAxisVisibility
		{
			get
			{
				return (Infragistics.Core.Visibility)this.GetValue(VerticalAxisVisibilityProperty);
			}
			set
			{
				this.SetValue(VerticalAxisVisibilityProperty, value);
			}
		}

		/// <summary>
		/// This and the public operations below forward to the implementation and do nothing when
		/// none is attached yet.
		/// </summary>
		public void Destroy()
		{
			if (this.Implementation != null)
			{
				this.Implementation.Destroy();
			}
		}
		/// <summary>
		/// Returns null when no implementation is attached.
		/// </summary>
		public string ExportSerializedVisualData()
		{
			if (this.Implementation != null)
			{
				return this.Implementation.ExportSerializedVisualData();
			}
			return default(string);
		}
		/// <summary>
		/// Returns null when no implementation is attached.
		/// </summary>
		public Infragistics.Controls.Charts.VisualData.SparklineVisualData ExportVisualData()
		{
			if (this.Implementation != null)
			{
				return this.Implementation.ExportVisualData();
			}
			return default(Infragistics.Controls.Charts.VisualData.SparklineVisualData);
		}
		/// <summary>
		/// The body is empty, but calling any static member runs the static constructor first,
		/// because the class declares one. Calling Init is therefore enough to run the
		/// registrations.
		/// </summary>
		public static void Init()
		{
		}
		/// <summary>
		/// Keeps the rule that an implementation carries the OnFormatLabel hook exactly when this
		/// control has FormatLabel handlers. The old implementation is unhooked and the new one
		/// hooked before the field is replaced. Passing null only detaches the current one. Passing
		/// the same implementation again removes and re-adds the hook, which leaves one hook.
		/// </summary>
		internal virtual void InitializeImplementation(IXamSparklineImplementation newImpl)
		{
			IXamSparklineImplementation cur = this.Implementation;
			// Without handlers the current implementation was never hooked, so there is nothing to
			// remove.
			if (cur != null && _formatLabel != null)
			{
				cur.FormatLabel -= this.OnFormatLabel;
			}
			if (newImpl != null && _formatLabel != null)
			{
				newImpl.FormatLabel += this.OnFormatLabel;
			}
			// Assigned last, after the hook has been moved to the new implementation.
			this._implementation = newImpl;
		}
		public void NotifyClearItems(object source_)
		{
			if (this.Implementation != null)
			{
				this.Implementation.NotifyClearItems(source_);
			}
		}
		/// <summary>
		/// The index and items go through unchanged; no range or null check happens here.
		/// </summary>
		public void NotifyInsertItem(object source_, int index, object newItem)
		{
			if (this.Implementation != null)
			{
				this.Implementation.NotifyInsertItem(source_, index, newItem);
			}
		}
		public void NotifyRemoveItem(object source_, int index, object oldItem)
		{
			if (this.Implementation != null)
			{
				this.Implementation.NotifyRemoveItem(source_, index, oldItem);
			}
		}
		public void NotifyResized()
		{
			if (this.Implementation != null)
			{
				this.Implementation.NotifyResized();
			}
		}
		public void NotifySetItem(object source_, int index, object oldItem, object newItem)
		{
			if (this.Implementation != null)
			{
				this.Implementation.NotifySetItem(source_, index, oldItem, newItem);
			}
		}
		private void OnCreated()
		{
		}
		/// <summary>
		/// Copies the delegate to a local before the null test, so a handler removed between the
		/// test and the call cannot cause a call on null. The event is raised with this control as
		/// sender, not the implementation that fired it.
		/// </summary>
		private void OnFormatLabel(object sender, SparklineFormatLabelEventArgs item)
		{
			SparklineFormatLabelEventHandler cur = _formatLabel;
			if (cur != null)
			{
				cur.Invoke(this, item);
			}
		}

		/// <summary>
		/// Occurs when a label is being formatted.
		/// </summary>
		public event SparklineFormatLabelEventHandler FormatLabel
		{
			// Hooks this control onto the implementation only when the handler list goes from
			// empty to non-empty. The implementation therefore holds at most one OnFormatLabel
			// hook, however many handlers callers add. For example, adding three handlers hooks
			// once, because the test on cur stops the second and third from hooking again. Adding
			// null leaves the list null and hooks nothing. With no implementation yet, nothing is
			// hooked here; InitializeImplementation hooks the next one if handlers exist by then.
			add
			{
				SparklineFormatLabelEventHandler cur = _formatLabel;
				_formatLabel += value;
				// The null test on _formatLabel keeps an added null handler from hooking the
				// implementation.
				if (_formatLabel != null && cur == null && this.Implementation != null)
				{
					this.Implementation.FormatLabel += this.OnFormatLabel;
				}
			}
			// Unhooks only when the last handler goes, mirroring the add accessor. With three
			// handlers, removing two keeps the hook and removing the third releases it. Removing a
			// handler that was never added leaves the list unchanged, so no unhook happens.
			remove
			{
				SparklineFormatLabelEventHandler cur = _formatLabel;
				_formatLabel -= value;
				// Runs only on the step from some handlers to none, so removing from an already
				// empty list does nothing.
				if (_formatLabel == null && cur != null && this.Implementation != null)
				{
					this.Implementation.FormatLabel -= this.OnFormatLabel;
				}
			}
		}
	}
}
