using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Views.Accessibility;
using Android.Views.InputMethods;
using Android.Views.Animations;
using Android.Util;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// 
    ///                 Represents a view containering a funnel chart as an SDK component.
    ///             
    /// <para class="body">
    /// It is a visual UI represents a polygon shaped chart where the width of each item represents some value associated with that item.
    /// These are typically used to visualize sales pipelines and optimization processes where processes reduce items at each step.
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// It is a visual UI for 2D funnel chart.
    /// </para>
    /// </remarks>
    /// <example>
    /// <para class="body">
    /// This example illustrates how to use the FunnelChartView. It requires using directives for System.Linq and System.
    /// </para>
    /// <para class="body">
    /// Our example funnel chart has an Items property which binds a business object with at least ItemLabel and Value properties.
    /// </para>
    /// <para class="body">
    /// XAML for Assigning MemberPaths (placed in your layout.xml)
    /// </para>
    /// <code>
    /// &lt;igchartsandroid:FunnelChartView
    ///    android:id="@+id/funnel_chart"
    ///    android:layout_width="match_parent"
    ///    android:layout_height="match_parent"
    ///    igchartsandroid:ItemsSource="{Binding Items}"
    ///    igchartsandroid:OuterLabelMemberPath="ItemLabel"
    ///    igchartsandroid:ValueMemberPath="Value"/&gt;
    /// </code>
    /// <para class="body">
    /// C# Example for Assigning MemberPaths
    /// </para>
    /// <code language="cs">
    /// // This example assumes the view has already been created and accessed
    /// // Set ItemsSource to an IEnumerable of some business object. 
    /// funnel_chart.ItemsSource = items;
    /// // Set ItemLabelMemberPath to the name of the label property that will be grouped. 
    /// funnel_chart.OuterLabelMemberPath = "ItemLabel";
    /// // Set ValueMemberPath to the string of a numeric property. 
    /// funnel_chart.ValueMemberPath = "Value";
    /// </code>
    /// </example>
    /// <seealso cref="Infragistics.Controls.Charts.FunnelSliceStyle"/>

    public class FunnelChartView : Android.Views.View, Infragistics.Core.Controls.Charts.ILegendOwner, Infragistics.Core.Controls.Charts.ILegendSeries, Infragistics.Portable.Runtime.IWidgetExternalObject
    {

        internal readonly Infragistics.Controls.Charts.Implementation.XamFunnelChart _implementation;

        #region Name
        /// <summary>
        /// 
        ///                 Gets or sets the name for this object.
        ///             
        /// </summary>
        public string Name
        {
            get
            {
                return ((Infragistics.Portable.Components.UI.FrameworkElement)this.Implementation).Name;
            }
            set
            {
                ((Infragistics.Portable.Components.UI.FrameworkElement)this.Implementation).Name = value;
            }
        }
        #endregion // Name

        /// <summary>
        /// The base view and the event proxy, which drives the chart's own gestures such as
        /// slice selection, both get every touch.
        /// </summary>
        public override bool OnTouchEvent(Android.Views.MotionEvent e)
        {
			bool handled = EventProxy.OnTouchEvent(e);
			if (base.OnTouchEvent(e))
			{
				return true;
			}

            return handled;
        }

        #region EventProxy
        internal AndroidEventProxy EventProxy { get; private set; }
        #endregion // EventProxy

        #region Proxy
        private SkiaSharpAndroidComponentProxy Proxy { get; set; }
        #endregion // Proxy

        /// <summary>
        /// The base background is drawn before the proxy renders the chart on top of it. Reversing
        /// the order would paint the background over the chart.
        /// </summary>
        protected override void OnDraw(Android.Graphics.Canvas canvas)
        {
            base.OnDraw(canvas);

            this.Proxy.OnRender(canvas);
        }

        /// <summary>
        /// The proxy is given the new pixel size so that the chart lays out again for it. The old
        /// size is not needed.
        /// </summary>
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            this.Proxy.OnResize(w, h);
        }

        /// <summary>
        /// The base is disposed first, then the proxy. Setting the proxy to null makes a repeated
        /// Dispose call a no-op for it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (this.Proxy != null)
            {
                this.Proxy.Dispose();
                this.Proxy = null;
            }
        }

        /// <summary>
        /// The 200 is in device-independent units and converted to pixels. On a screen at twice the
        /// base density this gives a minimum of 400 px.
        /// </summary>
        protected override int SuggestedMinimumHeight
        {
            get { return (int)Infragistics.Portable.DeviceUtils.ToPixelUnits(200); }
        }

        protected override int SuggestedMinimumWidth
        {
            get { return (int)Infragistics.Portable.DeviceUtils.ToPixelUnits(200); }
        }

        /// <summary>
        /// This goes through the internal constructor with a freshly created implementation, so
        /// CreateImplementationInstance is not used on this path.
        /// </summary>
        public FunnelChartView(Android.Content.Context context)
            : this(new Infragistics.Controls.Charts.Implementation.XamFunnelChart(), context)
        { 
        }

        public FunnelChartView(Android.Content.Context context, Android.Util.IAttributeSet attrs)
            : base(context, attrs)
        {
            this.CtorImpl(ref this._implementation, CreateImplementationInstance());OnCreateImplementation(); 
        }

        public FunnelChartView(Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            this.CtorImpl(ref this._implementation, CreateImplementationInstance());OnCreateImplementation(); 
        }

        public FunnelChartView(Android.Content.Context context, Android.Util.IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            this.CtorImpl(ref this._implementation, CreateImplementationInstance());OnCreateImplementation(); 
        }

        /// <summary>
        /// A caller can inject an already created implementation here. It is wired up exactly like
        /// the one built by the other constructors.
        /// </summary>
        internal FunnelChartView(Infragistics.Controls.Charts.Implementation.XamFunnelChart impl, Android.Content.Context context)
            : base(context)
        { 
            this.CtorImpl(ref this._implementation, impl); OnCreateImplementation();
        }

		/// <summary>
		/// This constructor is used when the Android runtime re-creates the managed wrapper for an
		/// existing Java object. It still builds a new implementation and proxies, because no
		/// managed state comes with the handle.
		/// </summary>
		protected FunnelChartView(nint javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
			this.CtorImpl(ref this._implementation, CreateImplementationInstance());OnCreateImplementation(); 
        }

        /// <summary>
        /// The static constructor runs before any instance is made. This ensures the external type
        /// resolvers exist before ToExternalObject or FromExternalObject is called.
        /// </summary>
        static FunnelChartView()
        {
            // forces the static constructor to run for the DataChartExternalObjectRegistration type, which will register all
            // the external type resolvers with the external objects framework. 
            DataChartExternalObjectRegistration.Init();
        }


        #region AllowSliceSelection
        /// <summary>
        /// 
        ///                 Gets/sets if the FunnelChartSlice items may be selected.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// Specifies whether the funnel's slices can be clicked to select/unselect them and 
        /// whether selected slices should be highlighted with the style specified by 
        /// the SelectedSliceStyle property. 
        /// This property is set to true by default and the included selection style is a border with a 2 DIP thickness.
        /// </para>
        /// </remarks>
        public  bool AllowSliceSelection
        {
            get
            {
                return this.Implementation.AllowSliceSelection;
            }
            set
            {
                this.Implementation.AllowSliceSelection = value;
            }
        }
        #endregion // AllowSliceSelection

        #region BottomEdgeWidth
        /// <summary>
        /// 
        ///                 Gets/sets the width of the bottom edge of the Funnel shape.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This property cannot be greater than 0.5 or less than 0. 
        /// </para>
        /// </remarks>
        public  double BottomEdgeWidth
        {
            get
            {
                return this.Implementation.BottomEdgeWidth;
            }
            set
            {
                this.Implementation.BottomEdgeWidth = value;
            }
        }
        #endregion // BottomEdgeWidth

        #region Brushes
        /// <summary>
        /// 
        ///                 Gets/sets the brushes used for filling the slices.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The slices uses the fill specified in the items themselves, or the brush specified for the same index in Brushes 
        /// if no fill is explicitly specified for the slice, or obtained from a referenced resource
        /// containing a BrushCollection.
        /// If the fill for a slice is null, then the slice becomes transparent and the background shows through. 
        /// </para>
        /// </remarks>
		public BrushCollection Brushes
		{
			get
			{
				// The implementation's collection is wrapped in its outside type on every read.
				// The setter unwraps it, so only outside types cross this API.
				return (BrushCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(
					this.Implementation.Brushes);
			}
			set
			{
				this.Implementation.Brushes = (Infragistics.Portable.BrushCollection)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
			}
		}
        #endregion // Brushes

        #region FontFamily
        /// <summary>
        /// 
        ///                 Gets/sets the font family of the data label.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// Specifies the Families property of the TextStyle in SkiaSharp.
        /// </para>
        /// </remarks>
        public  string FontFamily
        {
            get
            {
                // Verdana is returned as a default when the text style has no family set. Setting
                // a family passes null for the size, unlike the size and style setters, which fall
                // back to Verdana.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.TextStyle, "Verdana");
            }
            set
            {
                this.Implementation.TextStyle = AndroidAPIConverter.SetFontFamily(this.Implementation.TextStyle, value, null, Android.Graphics.TypefaceStyle.Normal);
            }
        }
        #endregion // FontFamily

        #region FontSize
        /// <summary>
        /// 
        ///                 Gets/sets the size of the text of the data label.
        ///             
        /// </summary>
        public  double FontSize
        {
            get
            {
                // Size is stored in pixels and exposed in sp. For example, 12 sp at a scale factor
                // of 2 is stored as 24 px and read back as 12.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.TextStyle, null));
            }
            set
            {
                this.Implementation.TextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.TextStyle, AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Sp, value), "Verdana", TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// This keeps the unit the caller gives, whereas the FontSize property always treats its
        /// value as sp. Both store the result in pixels.
        /// </summary>
        public void SetFontSize(ComplexUnitType unit, double value)
        {
            this.Implementation.TextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.TextStyle, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", TypefaceStyle.Normal);
        }
        #endregion // FontSize

        #region FontStyle
        /// <summary>
        /// 
        ///                 Gets/sets the style of the font of the data label.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This property specifies property of the TextStyle in SkiaSharp.
        /// </para>
        /// </remarks>
        public  TypefaceStyle FontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.TextStyle, TypefaceStyle.Normal);
            }
            set
            {
                this.Implementation.TextStyle = AndroidAPIConverter.SetFontStyle(this.Implementation.TextStyle, value, "Verdana", null);
            }
        }
        #endregion // FontStyle

        #region FormatInnerLabel
        /// <summary>
        /// 
        ///                 Gets/sets the <see cref="FormatLabel"/> delegate that can be used to create dynamically rendered labels.
        ///             
        /// </summary>
        public System.Func<object, int, object, string> FormatInnerLabel
        {
            get
            {
                return this.Implementation.FormatInnerLabel;
            }
            set
            {
                this.Implementation.FormatInnerLabel = value;
            }
        }
        #endregion // FormatInnerLabel

        #region FormatOuterLabel
        /// <summary>
        /// 
        ///                 Gets/sets the <see cref="FormatLabel"/> delegate that can be used to create dynamically rendered labels.
        ///             
        /// </summary>
        public System.Func<object, int, object, string> FormatOuterLabel
        {
            get
            {
                return this.Implementation.FormatOuterLabel;
            }
            set
            {
                this.Implementation.FormatOuterLabel = value;
            }
        }
        #endregion // FormatOuterLabel

        #region FunnelSliceDisplay
        /// <summary>
        /// 
        ///                 Gets/sets the display styles of the funnel view slices.
        ///             
        /// </summary>
        public  FunnelSliceDisplay FunnelSliceDisplay
        {
            get
            {
                return (Infragistics.Controls.Charts.FunnelSliceDisplay)this.Implementation.FunnelSliceDisplay;
            }
            set
            {
                this.Implementation.FunnelSliceDisplay = (Infragistics.Controls.Charts.Implementation.FunnelSliceDisplay)value;
            }
        }
        #endregion // FunnelSliceDisplay

        #region Implementation
        internal Infragistics.Controls.Charts.Implementation.XamFunnelChart Implementation
        {
            get
            {
                return this._implementation;
            }
        }
        #endregion // Implementation

        #region Infragistics.Core.Controls.Charts.ILegendSeries.Container
        Infragistics.Core.Controls.Charts.ILegendOwner Infragistics.Core.Controls.Charts.ILegendSeries.Container
        {
            // This and the other ILegendSeries members forward to the implementation, so legends
            // treat the view the same as the implementation.
            get { return ((Infragistics.Core.Controls.Charts.ILegendSeries)Implementation).Container; }
        }
        #endregion // |Infragistics.Core.Controls.Charts.ILegendSeries.Container|

        #region Infragistics.Core.Controls.Charts.ILegendSeries.HasMarkers
        bool Infragistics.Core.Controls.Charts.ILegendSeries.HasMarkers
        {
            get { return ((Infragistics.Core.Controls.Charts.ILegendSeries)Implementation).HasMarkers; }
        }
        #endregion // |Infragistics.Core.Controls.Charts.ILegendSeries.HasMarkers|

        #region Infragistics.Core.Controls.Charts.ILegendSeries.HasSubItems
        bool Infragistics.Core.Controls.Charts.ILegendSeries.HasSubItems
        {
            get { return ((Infragistics.Core.Controls.Charts.ILegendSeries)Implementation).HasSubItems; }
        }
        #endregion // |Infragistics.Core.Controls.Charts.ILegendSeries.HasSubItems|

        #region Infragistics.Core.Controls.Charts.ILegendSeries.IsStacked
        bool Infragistics.Core.Controls.Charts.ILegendSeries.IsStacked
        {
            get { return ((Infragistics.Core.Controls.Charts.ILegendSeries)Implementation).IsStacked; }
        }
        #endregion // |Infragistics.Core.Controls.Charts.ILegendSeries.IsStacked|

        #region Infragistics.Core.Controls.Charts.ILegendSeries.IsUsableInLegend
        bool Infragistics.Core.Controls.Charts.ILegendSeries.IsUsableInLegend
        {
            get { return ((Infragistics.Core.Controls.Charts.ILegendSeries)Implementation).IsUsableInLegend; }
        }
        #endregion // |Infragistics.Core.Controls.Charts.ILegendSeries.IsUsableInLegend|

        #region Infragistics.Core.Controls.Charts.ILegendSeries.IsVertical
        bool Infragistics.Core.Controls.Charts.ILegendSeries.IsVertical
        {
            get { return ((Infragistics.Core.Controls.Charts.ILegendSeries)Implementation).IsVertical; }
        }
        #endregion // |Infragistics.Core.Controls.Charts.ILegendSeries.IsVertical|

        #region InnerLabelMemberPath
        /// <summary>
        /// 
        ///                 Gets/sets the path to an inner label property.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The member must be defined on the same business object that defines ValueMemberPath. 
        /// If specified, the property values are used to render text inside the funnel slices.
        /// </para>
        /// XAML Usage:
        /// <code>
        /// &lt;igchartswpf:FunnelChartView ItemsSource="{Binding Items}" Width="200" Height="300" ValueMemberPath="Value" 
        ///                             InnerLabelMemberPath="Value" BottomEdgeWidth=".3" OutlineThickness="10" OuterLabelMemberPath="ItemLabel" 
        ///                             >
        ///                             &lt;igchartswpf:FunnelChartView.Brushes&gt;
        ///                                 &lt;SolidColorBrush Color="Blue"/&gt;
        ///                                 &lt;SolidColorBrush Color="Yellow"/&gt;
        ///                             &lt;/igchartswpf:FunnelChartView.Brushes&gt;
        /// &lt;/igchartswpf:FunnelChartView&gt;
        /// </code>
        /// </remarks>
        public  string InnerLabelMemberPath
        {
            get
            {
                return this.Implementation.InnerLabelMemberPath;
            }
            set
            {
                this.Implementation.InnerLabelMemberPath = value;
            }
        }
        #endregion // InnerLabelMemberPath

        #region InnerLabelVisibility
        /// <summary>
        /// 
        ///                 Gets/sets the visibility of the inner label.
        ///             
        /// </summary>
        public  Infragistics.Core.Visibility InnerLabelVisibility
        {
            get
            {
                return (Infragistics.Core.Visibility)this.Implementation.InnerLabelVisibility;
            }
            set
            {
                this.Implementation.InnerLabelVisibility = (Infragistics.Portable.Components.UI.Visibility)value;
            }
        }
        #endregion // InnerLabelVisibility

        #region IsInverted
        /// <summary>
        /// 
        ///                 Gets/sets whether or not the flow of values should go from top to bottom, as opposed to the default behavior
        ///                     of bottom to top. When true, the values will flow top to bottom; when false, bottom to top.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If you think of a vertical funnel chart, normally the larger values are on the bottom of the chart, and become examined, thus reduced
        /// at each step. The rendering operates from top to bottom, but the values are rendered from bottom to top. If this property is set
        /// to false, the values are rendered bottom to top. If the property is changed to true, the larger values are then on the top
        /// and are rendered top to bottom.
        /// </para>
        /// </remarks>
        public  bool IsInverted
        {
            get
            {
                return this.Implementation.IsInverted;
            }
            set
            {
                this.Implementation.IsInverted = value;
            }
        }
        #endregion // IsInverted

        #region ItemsSource
        /// <summary>
        /// 
        ///                 Gets/sets the collection object representing the data source.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// For a FunnelChartView the supplied collection must be an IEnumerable.
        /// </para>
        /// </remarks>
		public System.Collections.IEnumerable ItemsSource
		{
			get
			{
				return this.Implementation.ItemsSource;
			}
			set
			{
				this.Implementation.ItemsSource = value;
			}
		}
        #endregion // ItemsSource

        #region Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
        {
            // The external objects framework uses this to reach the implementation behind the
            // view.
            get { return this.Implementation; }
        }
        #endregion // Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject

        #region Legend
        /// <summary>
        /// 
        ///                 Gets/sets a value for the inner legend.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The legend object specified for a funnel chart functions similarly as the ChartLegend is to other charts, 
        /// allowing the different slices to be labeled for the given title of the value. The only real difference
        /// is that the Min and Max are ignored, and if OuterLabelMemberPath is not specified, ValueMemberPath will be
        /// used with UseMemberPathNameForLabel set to true.
        /// </para>
        /// XAML Inner Legend Usage:
        /// <code>
        /// &lt;igchartswpf:FunnelChartView ...&gt;
        ///     &lt;igchartswpf:FunnelChartView.Legend&gt;
        ///         &lt;igchartswpf:ItemLegend Visibility="Visible" VisibilityFinal="Visible"/&gt;
        ///     &lt;/igchartswpf:FunnelChartView.Legend&gt;
        /// &lt;/igchartswpf:FunnelChartView&gt;
        /// </code>
        /// </remarks>
        public  ItemLegend Legend
        {
            get
            {
                return (ItemLegend)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(
                    this.Implementation.Legend);
            }
            set
            {
                // The value is unwrapped to the implementation legend before storing. The getter
                // wraps it again with ToExternalObject.
                this.Implementation.Legend = (Infragistics.Controls.Charts.Implementation.ItemLegend)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
            }
        }
        #endregion // Legend

        #region LowerBezierControlPoint
        /// <summary>
        /// 
        ///                 Gets/sets a control point used for creating the bottom bezier curves of 
        ///                 the funnel slices when UseBezierCurve is set to true.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The point will be multiplied by the height of the slice it affects before 
        /// rendering the curves.
        /// </para>
        /// </remarks>
        public  Infragistics.Core.Point LowerBezierControlPoint
        {
            get
            {
                // Points are converted between the Core and implementation types in both
                // directions. The remarks scale the point by slice height, so its values are
                // fractions of that height.
                return Infragistics.Core.APIConverter.Convert(this.Implementation.LowerBezierControlPoint);
            }
            set
            {
                this.Implementation.LowerBezierControlPoint = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        #endregion // LowerBezierControlPoint

        #region OuterLabelAlignment
        /// <summary>
        /// 
        ///                 Gets/sets the alignment technique for outer labels.
        ///             
        /// </summary>
        public  OuterLabelAlignment OuterLabelAlignment
        {
            get
            {
                return (Infragistics.Controls.Charts.OuterLabelAlignment)this.Implementation.OuterLabelAlignment;
            }
            set
            {
                this.Implementation.OuterLabelAlignment = (Infragistics.Controls.Charts.Implementation.OuterLabelAlignment)value;
            }
        }
        #endregion // OuterLabelAlignment

        #region OuterLabelFontFamily
        /// <summary>
        /// 
        ///                 Gets/sets the font family of the outer label text in the funnel chart.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// Specifies the FontDescription.Families of the TextStyle to be used 
        /// for the "OuterLabel" TextBlock inside of the slice.
        /// </para>
        /// </remarks>
        public  string OuterLabelFontFamily
        {
            get
            {
                // Unlike FontFamily, there is no default family, so this returns whatever
                // GetFontFamily gives for a missing family with a null default.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.OuterLabelTextStyle, null);
            }
            set
            {
                this.Implementation.OuterLabelTextStyle = AndroidAPIConverter.SetFontFamily(this.Implementation.OuterLabelTextStyle, value, null, Android.Graphics.TypefaceStyle.Normal);
            }
        }
        #endregion // OuterLabelFontFamily

        #region OuterLabelFontSize
        /// <summary>
        /// 
        ///                 Gets/sets the size of the text of the outer label in the funnel chart.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If this value is NaN or double.IsNan then it is ignored in the TextStyle.
        /// </para>
        /// </remarks>
        public  double OuterLabelFontSize
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.OuterLabelTextStyle, null));
            }
            set
            {
                // The same sp-to-pixel rule applies as for FontSize, but with no default family
                // passed.
                this.Implementation.OuterLabelTextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.OuterLabelTextStyle, AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Sp, value), null, TypefaceStyle.Normal);
            }
        }

        public void SetOuterLabelFontSize(ComplexUnitType unit, double value)
        {
            this.Implementation.OuterLabelTextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.OuterLabelTextStyle, AndroidAPIConverter.ToPixelUnits(unit, value), null, TypefaceStyle.Normal);
        }
        #endregion // OuterLabelFontSize

        #region OuterLabelFontStyle
        /// <summary>
        /// 
        ///                 Gets/sets the style of the font of the outer label in the funnel chart.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// Specifies the FontStyle of the TextStyle used in the "OuterLabel" TextBlock inside of the slice. 
        /// If no value is specified, the "OuterLabel" TextBlock inside of the slice will inherit the attached style.
        /// </para>
        /// </remarks>
        public  TypefaceStyle OuterLabelFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.OuterLabelTextStyle, TypefaceStyle.Normal);
            }
            set
            {
                this.Implementation.OuterLabelTextStyle = AndroidAPIConverter.SetFontStyle(this.Implementation.OuterLabelTextStyle, value, null, null);
            }
        }
        #endregion // OuterLabelFontStyle

        #region OuterLabelMemberPath
        /// <summary>
        /// 
        ///                 Gets/sets the path to the label property that is bound to outer labels.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The member must be defined on the same business object that defines ValueMemberPath. 
        /// If specified, the property values are used to render labels outside the funnel slices.
        /// </para>
        /// </remarks>
        public  string OuterLabelMemberPath
        {
            get
            {
                return this.Implementation.OuterLabelMemberPath;
            }
            set
            {
                this.Implementation.OuterLabelMemberPath = value;
            }
        }
        #endregion // OuterLabelMemberPath

        #region OuterLabelTextColor
        /// <summary>
        /// 
        ///                 Gets/sets the brush that specifies the coloration of the text in the label outside the funnel slices.
        ///             
        /// </summary>
        public  Infragistics.Core.Graphics.Brush OuterLabelTextColor
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.OuterLabelTextColor);
            }
            set
            {
                this.Implementation.OuterLabelTextColor = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        #endregion // OuterLabelTextColor

        #region OuterLabelVisibility
        /// <summary>
        /// 
        ///                 Gets/sets the visibility of the outer labels.
        ///             
        /// </summary>
        public  Infragistics.Core.Visibility OuterLabelVisibility
        {
            get
            {
                return (Infragistics.Core.Visibility)this.Implementation.OuterLabelVisibility;
            }
            set
            {
                this.Implementation.OuterLabelVisibility = (Infragistics.Portable.Components.UI.Visibility)value;
            }
        }
        #endregion // OuterLabelVisibility

        #region Outlines
        /// <summary>
        /// 
        ///                 Gets/sets the collection of outline brushes to use for the borders of the slices.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The slices uses the outline specified in the items themselves, or the brush specified for the same index in Outlines 
        /// if no outline is explicitly specified for the slice, or obtained from a referenced resource
        /// containing a BrushCollection.
        /// If the outline for a slice is null and the OutlineThickness is greater than 0, 
        /// then the slice border becomes transparent and the background shows through. 
        /// </para>
        /// </remarks>
		public BrushCollection Outlines
		{
			get
			{
				return (BrushCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(
					this.Implementation.Outlines);
			}
			set
			{
				this.Implementation.Outlines = (Infragistics.Portable.BrushCollection)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
			}
		}
        #endregion // Outlines

        #region OutlineThickness
        /// <summary>
        /// 
        ///                 Gets/sets the thickness of the outlines.
        ///             
        /// </summary>
        public  double OutlineThickness
        {
            get
            {
                return this.Implementation.OutlineThickness;
            }
            set
            {
                this.Implementation.OutlineThickness = value;
            }
        }
        #endregion // OutlineThickness

        #region PixelScalingRatio
        /// <summary>
        /// 
        ///                 Gets/sets a custom value for the scaling ratio for the control to adjust things like fonts and bitmaps.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If specified, then specified value is used, if not specified or null, then the value of GetScalingAspect inside the DeviceUtils object is returned.
        /// </para>
        /// </remarks>
        public  double PixelScalingRatio
        {
            get
            {
                return this.Implementation.PixelScalingRatio;
            }
            set
            {
                this.Implementation.PixelScalingRatio = value;
            }
        }
        #endregion // PixelScalingRatio

        #region SelectedItems
        public  System.Collections.IList SelectedItems
        {
            get
            {
                // This is the implementation's own list, returned as is.
                return this.Implementation.SelectedItems;
            }
        }
        #endregion // SelectedItems

        #region SelectedSliceFill
        /// <summary>
        /// 
        ///                 Gets/sets the brush to use for the fill for select items.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If the brush is null when setting it, or there is no Fill explicitly set, then the fill for the slice item is used.
        /// </para>
        /// </remarks>
        public  Infragistics.Core.Graphics.Brush SelectedSliceFill
        {
            get
            {
				// The ?. lets this read a value without creating the selected style. The setter
				// uses the Lazy accessor, which can create it on first write.
				Infragistics.Portable.Graphics.Media.Brush value = this.Implementation.SelectedSliceStyle?.Fill;
				if (null == value)
				{
					value = null;
				}
                return Infragistics.Core.APIConverter.Convert(value);
            }
            set
            {
                this.Implementation.LazySelectedSliceStyle.Fill = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        #endregion // SelectedSliceFill

        #region SelectedSliceOpacity
        /// <summary>
        /// 
        ///                 Gets/sets the alpha level value accessor that gets used for the opacity to use for the fill for select items.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If no value is specified or the opacity is double.IsNan, then the opacity for the slice item is used. Setting
        /// a value of 0 will set the selection to inactive, making it seems as if nothing is selected, although the list will
        /// be populated until such time as something is selected.
        /// </para>
        /// </remarks>
        public  double SelectedSliceOpacity
        {
            get
            {
                // Reads NaN while no selected style exists, the same value the remarks treat as
                // "not specified".
                return this.Implementation.SelectedSliceStyle?.Opacity ?? double.NaN;
            }
            set
            {
                this.Implementation.LazySelectedSliceStyle.Opacity = value;
            }
        }
        #endregion // SelectedSliceOpacity

        #region SelectedSliceStroke
        /// <summary>
        /// 
        ///                 Gets/sets the brush to use for the stroke for select items.
        ///             
        /// </summary>
        public  Infragistics.Core.Graphics.Brush SelectedSliceStroke
        {
            get
            {
				Infragistics.Portable.Graphics.Media.Brush value = this.Implementation.SelectedSliceStyle?.Stroke;
				if (null == value)
				{
					value = null;
				}
                return Infragistics.Core.APIConverter.Convert(value);
            }
            set
            {
                this.Implementation.LazySelectedSliceStyle.Stroke = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        #endregion // SelectedSliceStroke

        #region SelectedSliceStrokeThickness
        /// <summary>
        /// 
        ///                 Gets/sets the thickness value accessor that gets used for the stroke thickness to use for the stroke for select items.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If no value is specified or the value is double.IsNan, then the stroke thickness for the slice item is used.
        /// </para>
        /// </remarks>
        public  double SelectedSliceStrokeThickness
        {
            get
            {
                // The stroke thickness is stored in pixels and exposed in dip. A missing style
                // gives NaN, which passes through the conversion.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.SelectedSliceStyle?.StrokeThickness ?? double.NaN);
            }
            set
            {
                // The value is converted from dip to pixels before storing, so the getter and
                // setter round-trip in dip.
                this.Implementation.LazySelectedSliceStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
        }

        public void SetSelectedSliceStrokeThickness(ComplexUnitType unit, double value)
        {
            // The value is stored in pixels, converted from the unit the caller gives. It is read
            // back in dip through SelectedSliceStrokeThickness.
            this.Implementation.LazySelectedSliceStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        #endregion // SelectedSliceStrokeThickness

        #region TextColor
        /// <summary>
        /// 
        ///                 Gets/sets the color of the inner label text.
        ///             
        /// </summary>
        public Infragistics.Core.Graphics.Brush TextColor
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.TextColor);
            }
            set
            {
                this.Implementation.TextColor = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        #endregion // TextColor

        #region TransitionDuration
        /// <summary>
        /// 
        ///                 Gets/sets the duration in milliseconds of any transition.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The default value is 1000. Assigning a value of 0 will make any transitions instantaneous.
        /// </para>
        /// </remarks>
        public  int TransitionDuration
        {
            get
            {
                return this.Implementation.TransitionDuration;
            }
            set
            {
                this.Implementation.TransitionDuration = value;
            }
        }
        #endregion // TransitionDuration

        #region UnselectedSliceFill
        /// <summary>
        /// 
        ///                 Gets/sets the brush to use for the fill for unselected items.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If the brush is null when setting it, or there is no Fill explicitly set, then the fill for the slice item is used.
        /// </para>
        /// </remarks>
        public  Infragistics.Core.Graphics.Brush UnselectedSliceFill
        {
            get
            {
				Infragistics.Portable.Graphics.Media.Brush value = this.Implementation.UnselectedSliceStyle?.Fill;
				if (null == value)
				{
					value = null;
				}
                return Infragistics.Core.APIConverter.Convert(value);
            }
            set
            {
                this.Implementation.LazyUnselectedSliceStyle.Fill = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        #endregion // UnselectedSliceFill

        #region UnselectedSliceOpacity
        /// <summary>
        /// 
        ///                 Gets/sets the alpha level value accessor that gets used for the opacity to use for the fill for unselected items.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If no value is specified or the opacity is double.IsNan, then the opacity for the slice item is used.
        /// </para>
        /// </remarks>
        public  double UnselectedSliceOpacity
        {
            get
            {
                // Reads NaN without creating the unselected style when it is missing.
                return this.Implementation.UnselectedSliceStyle?.Opacity ?? double.NaN;
            }
            set
            {
                this.Implementation.LazyUnselectedSliceStyle.Opacity = value;
            }
        }
        #endregion // UnselectedSliceOpacity

        #region UnselectedSliceStroke
        /// <summary>
        /// 
        ///                 Gets/sets the brush to use for the stroke for unselected items.
        ///             
        /// </summary>
        public  Infragistics.Core.Graphics.Brush UnselectedSliceStroke
        {
            get
            {
				Infragistics.Portable.Graphics.Media.Brush value = this.Implementation.UnselectedSliceStyle?.Stroke;
				if (null == value)
				{
					value = null;
				}
                return Infragistics.Core.APIConverter.Convert(value);
            }
            set
            {
                this.Implementation.LazyUnselectedSliceStyle.Stroke = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        #endregion // UnselectedSliceStroke

        #region UnselectedSliceStrokeThickness
        /// <summary>
        /// 
        ///                 Gets/sets the thickness value accessor that gets used for the stroke thickness to use for the stroke for unselected items.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If no value is specified or the value is double.IsNan, then the stroke thickness for the slice item is used.
        /// </para>
        /// </remarks>
        public  double UnselectedSliceStrokeThickness
        {
            get
            {
                // This uses the same dip-to-pixel rule as the selected stroke thickness.
                return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.UnselectedSliceStyle?.StrokeThickness ?? double.NaN);
            }
            set
            {
                this.Implementation.LazyUnselectedSliceStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
        }

        public void SetUnselectedSliceStrokeThickness(ComplexUnitType unit, double value)
        {
            // This uses the same unit rule as SetSelectedSliceStrokeThickness, applied to the
            // unselected style.
            this.Implementation.LazyUnselectedSliceStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        #endregion // UnselectedSliceStrokeThickness

        #region UpperBezierControlPoint
        /// <summary>
        /// 
        ///                 Gets/sets a control point used for creating the top bezier curves of 
        ///                 the funnel slices when UseBezierCurve is set to true.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The point will be multiplied by the height of the slice it affects before 
        /// rendering the curves.
        /// </para>
        /// </remarks>
        public  Infragistics.Core.Point UpperBezierControlPoint
        {
            get
            {
                return Infragistics.Core.APIConverter.Convert(this.Implementation.UpperBezierControlPoint);
            }
            set
            {
                this.Implementation.UpperBezierControlPoint = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        #endregion // UpperBezierControlPoint

        #region UseBezierCurve
        /// <summary>
        /// 
        ///                 Gets/sets whether Bezier Curves should be used to generate more curved edges for the wedges.
        ///             
        /// </summary>
        public  bool UseBezierCurve
        {
            get
            {
                return this.Implementation.UseBezierCurve;
            }
            set
            {
                this.Implementation.UseBezierCurve = value;
            }
        }
        #endregion // UseBezierCurve

        #region UseOuterLabelsForLegend
        /// <summary>
        /// 
        ///                 Gets/sets whether the content for the inner legend, if any, should be taken from the outer label instead of the inner label 
        ///                     (which is the default behavior).
        ///             
        /// </summary>
        public  bool UseOuterLabelsForLegend
        {
            get
            {
                return this.Implementation.UseOuterLabelsForLegend;
            }
            set
            {
                this.Implementation.UseOuterLabelsForLegend = value;
            }
        }
        #endregion // UseOuterLabelsForLegend

        #region UseUnselectedStyle
        /// <summary>
        /// 
        ///                 Gets/sets a value indicating whether the unselected style should be used when something is selected.
        ///             
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// By default, when something is selected/active, all other items that are not explicitly selected 
        /// become highlighted using whatever style is specified in the UnselectedSliceStyle. A user may want
        /// this behavior to not happen, and want the normal style instead. They can by setting this to true. By
        /// setting this to true, this additional style change for the other items that are not selected, will
        /// not happen.
        /// </para>
        /// </remarks>
        public  bool UseUnselectedStyle
        {
            get
            {
                return this.Implementation.UseUnselectedStyle;
            }
            set
            {
                this.Implementation.UseUnselectedStyle = value;
            }
        }
        #endregion // UseUnselectedStyle

        #region ValueMemberPath
        /// <summary>
        /// 
        ///                 Gets/sets path to the numeric value property of the domain data.
        ///             
        /// </summary>
        /// <remarks>
        /// XAML Usage:
        /// <code>
        /// &lt;igchartswpf:FunnelChartView ItemsSource="{Binding Items}" Width="200" Height="300" ValueMemberPath="Value" 
        ///                             InnerLabelMemberPath="Value" BottomEdgeWidth=".3" OutlineThickness="10" OuterLabelMemberPath="ItemLabel" 
        ///                             &gt;
        ///                             &lt;igchartswpf:FunnelChartView.Brushes&gt;
        ///                                 &lt;SolidColorBrush Color="Blue"/&gt;
        ///                                 &lt;SolidColorBrush Color="Yellow"/&gt;
        ///                             &lt;/igchartswpf:FunnelChartView.Brushes&gt;
        /// &lt;/igchartswpf:FunnelChartView&gt;
        /// </code>
        /// </remarks>
        public  string ValueMemberPath
        {
            get
            {
                return this.Implementation.ValueMemberPath;
            }
            set
            {
                this.Implementation.ValueMemberPath = value;
            }
        }
        #endregion // ValueMemberPath

        #region Methods

		/// <summary>
		/// This is virtual so that a derived view can supply its own implementation subtype. All
		/// the public constructors except the internal one call it.
		/// </summary>
		internal virtual Infragistics.Controls.Charts.Implementation.XamFunnelChart CreateImplementationInstance()
		{
			return new Infragistics.Controls.Charts.Implementation.XamFunnelChart();
		}
		/// <summary>
		/// The field is passed by ref so that a readonly field can be assigned from a helper. That
		/// only works because every call happens inside a constructor.
		/// </summary>
		private void CtorImpl(ref Infragistics.Controls.Charts.Implementation.XamFunnelChart implMember, Infragistics.Controls.Charts.Implementation.XamFunnelChart implValue)
        {
            implMember = implValue;
            // Pointing the implementation back at this view lets WidgetUtilities.ToExternalObject
            // map it back to this view.
            implMember.ExternalObject = this;
        }

        #region ExportSerializedVisualData
        /// <summary>
        /// 
        ///                 Exports the data used to visualize and animate the control to JSON.
        ///             
        /// <para class="body">
        /// Information in the data includes the visible slices and their properties, legend items, and more.
        /// </para>
        /// </summary>
        /// <returns>Returns a string serialization of the data.</returns>
        public  string ExportSerializedVisualData()
        {
			return this.Implementation.ExportSerializedVisualData();
        }
        #endregion // ExportSerializedVisualData

        #region ExportVisualData
        /// <summary>
        /// 
        ///                 Exports the data used to visualize and animate the control.
        ///             
        /// <para class="body">
        /// Information in the data includes the visible fields and their properties,
        /// visible axes and their scale information, legend items, and more.
        /// </para>
        /// </summary>
        /// <returns>Returns the data as an object.</returns>
        public  Infragistics.Portable.Charts.VisualData.FunnelChartVisualData ExportVisualData()
        {
			return this.Implementation.ExportVisualData();
        }
        #endregion // ExportVisualData

        #region Infragistics.Core.Controls.Charts.ILegendSeries.ForSubItems
        void Infragistics.Core.Controls.Charts.ILegendSeries.ForSubItems(System.Action<object> action)
        {
            ((Infragistics.Core.Controls.Charts.ILegendSeries)Implementation).ForSubItems(action);
        }
        #endregion // |Infragistics.Core.Controls.Charts.ILegendSeries.ForSubItems|

        #region Infragistics.Core.Controls.Charts.ILegendSeries.ResolveLegendIndex
        int Infragistics.Core.Controls.Charts.ILegendSeries.ResolveLegendIndex()
        {
            return ((Infragistics.Core.Controls.Charts.ILegendSeries)Implementation).ResolveLegendIndex();
        }
        #endregion // |Infragistics.Core.Controls.Charts.ILegendSeries.ResolveLegendIndex|

        /// <summary>
        /// This runs at the end of every constructor, after CtorImpl has stored the implementation.
        /// The steps below read this.Implementation and would fail if the order were reversed.
        /// </summary>
        private void OnCreateImplementation()
        {
            SetBackgroundColor(Android.Graphics.Color.White);
            // The conversions hook is static and shared by every chart in the process. Only the
            // first view to arrive installs the default, so a hook set earlier by other code is
            // kept.
            if (Infragistics.Controls.Charts.Implementation.DataContextExternalConversions.Implementation == null)
            {
                Infragistics.Controls.Charts.Implementation.DataContextExternalConversions.Implementation = new DefaultChartExternalConversions();
            }
            // The event proxy must exist before the rendering proxy, because the rendering proxy
            // takes it as an argument. OnTouchEvent and OnDraw also rely on both being set here.
            this.EventProxy = new AndroidEventProxy(this);
            Infragistics.Portable.NoTrialComponentSettings settings = new Infragistics.Portable.NoTrialComponentSettings();
            this.Proxy = new SkiaSharpAndroidComponentProxy(this.EventProxy, this, settings);
            // The implementation only gets a rendering container once the proxy exists. Any
            // drawing it does before this point has nowhere to go.
            this.Implementation.ProvideContainer(this.Proxy);

            // The factory is a delegate, so the Context is read each time legend content is
            // created, not captured once at construction.
            this.Implementation.CreateLegendItemContent = delegate()
            {
                return new Infragistics.Controls.Charts.DefaultLegendItemContent(new Infragistics.Controls.Charts.LegendItemAdapter(this.Context), this.Context);
            };

			// The factories are set on the inner funnel view reached through the connector's
			// controller. This assumes that chain is already built once the implementation
			// instance has been created.
			Infragistics.Controls.Charts.Implementation.XamFunnelView funnelview = this.Implementation.Connector.Controller.funnelView;
            funnelview.CreateCustomRenderingContainer = delegate()
            {
                return new RenderingContainer(this.Context);
            };

            // funnelview.CreateLegendBadgeContainer computes the size of the item intrinsically.
            // when the container is re-used it will have an invalid width/height to force
            // a re-render at the wrong size, so we have to skip re-using it.
            funnelview.CreateLegendBadgeContainer = delegate()
                {
                    return new RenderingContainer(this.Context)
                    {
                        SkipDetachCleanup = false
                    };
                };
        }
        #endregion // Methods

        #region ToggleSelection
        /// <summary>
        /// 
        ///                 This will toggle the selection of the slice at the specified index of selections list.
        ///             
        /// </summary>
        /// <param name="index">The index of the slice being toggled.</param>
        public  void ToggleSelection(int index)
        {
            // The index refers to a slice, and the implementation does the toggling.
            this.Implementation.ToggleSelection(index);
        }
        #endregion // ToggleSelection

        #region Events

		/// <summary>
		/// This bridges the inner event to the public one. The inner event args are converted to
		/// their outside wrapper type, so subscribers never see implementation types.
		/// </summary>
		private void OnSliceClicked(object sender, Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventArgs args)
		{
			OnSliceClicked((FunnelSliceClickedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		/// <summary>
		/// 
		///                 Raised when a slice is clicked.
		///             
		/// </summary>
		#region SliceClicked
		protected virtual void OnSliceClicked(FunnelSliceClickedEventArgs e)
		{
			// The handler is copied to a local first, so a handler removed on another thread
			// between the null check and the call cannot cause a null invocation.
			FunnelSliceClickedEventHandler handler = _sliceClicked;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		private FunnelSliceClickedEventHandler _sliceClicked;
		public event FunnelSliceClickedEventHandler SliceClicked
		{
			add
			{
				// The inner SliceClicked event is subscribed only when the public handler list
				// goes from empty to non-empty. One inner subscription then serves any number of
				// outside handlers, and repeated adds never stack duplicate inner subscriptions.
				FunnelSliceClickedEventHandler oldHandler = _sliceClicked;
				_sliceClicked += value;
				if (_sliceClicked != null && oldHandler == null)
				{
					this.Implementation.SliceClicked += new Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventHandler(OnSliceClicked);
				}

				// The implementation is told on every add, whether or not the inner subscription
				// changed.
				this.Implementation.OnEventChanged("SliceClicked");
			}
			remove
			{
				FunnelSliceClickedEventHandler oldHandler = _sliceClicked;
				_sliceClicked -= value;
				// The inner subscription is dropped only when the last outside handler leaves. A
				// new delegate built from the same instance method compares equal to the one added
				// earlier, so the -= finds and removes it.
				if (_sliceClicked == null && oldHandler != null)
				{
					this.Implementation.SliceClicked -= new Infragistics.Controls.Charts.Implementation.FunnelSliceClickedEventHandler(OnSliceClicked);
				}

				// Like add, this always notifies the implementation, even when removing a handler
				// that was never added leaves the list unchanged.
				this.Implementation.OnEventChanged("SliceClicked");
			}
		}
		#endregion // SliceClicked

        #endregion // Events

    }
}
