using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Util;
using Android.Graphics;
using Infragistics.Controls.Charts;
using Infragistics.Platform_Impl;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Charts.VisualData;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// The PieChartViewBase element represents a container for displaying information in a pie format. Although the PieChartViewBase can be used directly by a developer, typically the PieChartViewBase serves as a base class for PieChartView and DoughnutChartView which each allow a developer differing functional capabilities with their pieces.
    /// </summary>
    public abstract class PieChartViewBase : Android.Views.View, Infragistics.Core.Controls.Charts.ILegendOwner, Infragistics.Core.Controls.Charts.ILegendSeries, Infragistics.Portable.Runtime.IWidgetExternalObject, System.ComponentModel.INotifyPropertyChanged 
    {
        internal readonly Infragistics.Controls.Charts.Implementation.PieChartBase _implementation;
        /// <summary>
        /// Called from the base constructors before any derived constructor body has run, so an
        /// override must not rely on fields that a derived constructor sets. CtorImpl uses the
        /// result at once and writes this view into its ExternalObject. One instance shared by two
        /// views would therefore point back only at the last view built.
        /// </summary>
        internal abstract Infragistics.Controls.Charts.Implementation.PieChartBase CreateImplementationInstance();
        /// <summary>
        /// Gets or sets the optional Name for this instance.
        /// </summary>
        public string Name { get { return ((Infragistics.Portable.Components.UI.FrameworkElement)this.Implementation).Name; } set { ((Infragistics.Portable.Components.UI.FrameworkElement)this.Implementation).Name = value; } }
        
        /// <summary>
        /// Returns the minimum suggested height for this view as floating point pixels.
        /// </summary>
        protected override int SuggestedMinimumHeight
        {
            get             
            { 
                // 200 units converted to device pixels. The cast drops any fraction, so 262.5
                // becomes 262.
                return (int)Infragistics.Portable.DeviceUtils.ToPixelUnits(200);
            }
        }
        
        /// <summary>
        /// Returns the minimum suggested width for this view as floating point pixels.
        /// </summary>
        protected override int SuggestedMinimumWidth
        {
            get             
            { 
                // Same 200-unit floor as the height, truncated the same way.
                return (int)Infragistics.Portable.DeviceUtils.ToPixelUnits(200);
            }
        }
        
        /// <summary>
        /// Measurement logic for the view. 
        /// </summary>
        /// <param name="widthMeasureSpec"> horizontal space requirements as imposed by the parent</param>
        /// <param name="heightMeasureSpec">vertical space requirements as imposed by the parent</param>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            
            // ResolveSize honours the parent's spec. EXACTLY yields the spec size, AT_MOST the
            // smaller of the spec size and the suggested minimum, and UNSPECIFIED the suggested
            // minimum. With a suggested 262 px, AT_MOST 150 gives 150, and UNSPECIFIED gives 262.
            int measuredWidth = Android.Views.View.ResolveSize(this.SuggestedMinimumWidth, widthMeasureSpec);
            int measuredHeight = Android.Views.View.ResolveSize(this.SuggestedMinimumHeight, heightMeasureSpec);
            
            // Android requires OnMeasure to call SetMeasuredDimension. This call replaces whatever
            // base.OnMeasure recorded.
            this.SetMeasuredDimension(measuredWidth, measuredHeight);
        }

        /// <summary>
        /// Takes a ready implementation instead of calling CreateImplementationInstance.
        /// </summary>
        internal PieChartViewBase(Infragistics.Controls.Charts.Implementation.PieChartBase impl, Context context) : base(context)
        {
            this.CtorImpl(ref this._implementation, impl);
        }

        /// <summary>
        /// Classes inheriting from this one should call this constructor; the implementation instance is created by CreateImplementationInstance.
        /// </summary>
        /// <param name="context">The context for this control instance.</param>
        /// <param name="attrs">The attributes for this control instance.</param>
        protected PieChartViewBase(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
        }

        /// <summary>
        /// The Android runtime calls this constructor to create a managed peer for an existing Java
        /// object. Like the other public constructors, it builds a new implementation.
        /// </summary>
        protected PieChartViewBase(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            
            this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
        }
        protected PieChartViewBase(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            
            this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
        }
        protected PieChartViewBase(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            
            this.CtorImpl(ref this._implementation, this.CreateImplementationInstance());
        }
        /// <summary>
        /// Runs once per type, before the first constructor or static access. Whatever registration
        /// Init performs is therefore in place before any instance creates and wires an
        /// implementation.
        /// </summary>
        static PieChartViewBase()
        {
            Infragistics.Controls.Charts.DataChartExternalObjectRegistration.Init();
        }
        /// <summary>
        /// The pixel to unit ratio based upon the applied PixelScalingRatio and the computed ratio based upon height/width and unit properties.
        /// </summary>
        public double ActualPixelScalingRatio { get { return this.Implementation.ActualPixelScalingRatio; } }
        /// <summary>
        /// Gets or sets whether slices will have their extent increased when selected.
        /// </summary>
        public bool AllowSliceExplosion { get { return this.Implementation.AllowSliceExplosion; } set { this.Implementation.AllowSliceExplosion = value; } }
        /// <summary>
        /// Gets or sets whether slices can be selected.
        /// </summary>
        public bool AllowSliceSelection { get { return this.Implementation.AllowSliceSelection; } set { this.Implementation.AllowSliceSelection = value; } }
        /// <summary>
        /// Gets or sets the Brushes to apply to the slices. If not set, the theme's brushes will be used.
        /// </summary>
        public BrushCollection Brushes { get { return (BrushCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Brushes); } set { this.Implementation.Brushes = (Infragistics.Portable.BrushCollection)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value); } }
        /// <summary>
        /// Gets or sets the extent percentage to add to the slices when exploded.
        /// </summary>
        public double ExplodedRadius { get { return this.Implementation.ExplodedRadius; } set { this.Implementation.ExplodedRadius = value; } }
        /// <summary>
        /// Gets or sets the collection of indices to apply explosion.
        /// </summary>
        public IndexCollection ExplodedSlices { get { return (IndexCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ExplodedSlices); } set { this.Implementation.ExplodedSlices = (Infragistics.Controls.Charts.Implementation.IndexCollection)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value); } }
        
        /// <summary>
        /// Gets or sets the font family used for text labels. Uses "Verdana" as the default font family.
        /// </summary>
        public string FontFamily
        {
            get
            {
                // "Verdana" is what the getter reports when TextStyle carries no family.
                return AndroidAPIConverter.GetFontFamily(this.Implementation.TextStyle, 
                                "Verdana"
                                );
            }
            set 
            {
                // Only the family comes from value. 12 and Normal are passed to the converter for
                // the size and style parts of the resulting TextStyle.
                this.Implementation.TextStyle = AndroidAPIConverter.SetFontFamily(this.Implementation.TextStyle, value, 
                                12
                                , TypefaceStyle.Normal
                                );
            }
        }
        
        /// <summary>
        /// Gets or sets the font size in scaled pixels used for text labels.
        /// </summary>
        public double FontSize
        {
            get 
            {
                // The stored size is in device pixels and is reported in sp. If one sp is 2 pixels
                // on the device, a stored 28 reads back as 14.
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.TextStyle, 
                                12
                                ));
            }
            set 
            {
                // value is taken in sp and stored as device pixels. If one sp is 2 pixels, 14 is
                // stored as 28.
                this.Implementation.TextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.TextStyle, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), 
                                "Verdana"
                                , TypefaceStyle.Normal
                                );
            }
        }

        public void SetFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            // Like the FontSize setter, but the caller picks the unit. Reading FontSize afterwards
            // still reports sp.
            this.Implementation.TextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.TextStyle, AndroidAPIConverter.ToPixelUnits(unit, value), 
                            "Verdana"
                            , TypefaceStyle.Normal
                            );
        }
        
        /// <summary>
        /// Gets or sets the font style used for text labels.
        /// </summary>
        public TypefaceStyle FontStyle
        {
            get 
            {
                // Normal is reported when TextStyle carries no style.
                return AndroidAPIConverter.GetFontStyle(this.Implementation.TextStyle, 
                                TypefaceStyle.Normal
                                );
            }
            set 
            {
                // Only the style comes from value. "Verdana" and 12 are passed to the converter
                // for the family and size parts.
                this.Implementation.TextStyle = AndroidAPIConverter.SetFontStyle(this.Implementation.TextStyle, value, 
                                "Verdana"
                                , 12
                                );
            }
        }
        /// <summary>
        /// This instance's implementation object.
        /// </summary>
        internal Infragistics.Controls.Charts.Implementation.PieChartBase Implementation { get { return this._implementation; } }
        
        /// <summary>
        /// The explicit legend members answer from the implementation, so a legend holding this
        /// view sees the implementation's values.
        /// </summary>
        Infragistics.Core.Controls.Charts.ILegendOwner Infragistics.Core.Controls.Charts.ILegendSeries.Container { get { return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).Container; } }
        bool Infragistics.Core.Controls.Charts.ILegendSeries.HasMarkers { get { return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).HasMarkers; } }
        bool Infragistics.Core.Controls.Charts.ILegendSeries.HasSubItems { get { return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).HasSubItems; } }
        bool Infragistics.Core.Controls.Charts.ILegendSeries.IsStacked { get { return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).IsStacked; } }
        bool Infragistics.Core.Controls.Charts.ILegendSeries.IsUsableInLegend { get { return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).IsUsableInLegend; } }
        bool Infragistics.Core.Controls.Charts.ILegendSeries.IsVertical { get { return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).IsVertical; } }
        /// <summary>
        /// Gets or sets the extent percentage for the containing donut section.
        /// </summary>
        public double InnerExtent { get { return this.Implementation.InnerExtent; } set { this.Implementation.InnerExtent = value; } }
        
        /// <summary>
        /// Forwards directly to the implementation with no conversion.
        /// </summary>
        public bool IsSurfaceInteractionDisabled { get { return this.Implementation.IsSurfaceInteractionDisabled; } set { this.Implementation.IsSurfaceInteractionDisabled = value; } }
        /// <summary>
        /// Gets or sets the data source for the series chart
        /// </summary>
        public System.Collections.IEnumerable ItemsSource { get { return this.Implementation.ItemsSource; } set { this.Implementation.ItemsSource = value; } }
        
        /// <summary>
        /// The inner object behind this view; the counterpart of the ExternalObject set in
        /// CtorImpl.
        /// </summary>
        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject { get { return this.Implementation; } } 
        /// <summary>
        /// Gets or sets the extent percentage for the label panel, if the rendered position is LabelsPosition.Outside.
        /// </summary>
        public double LabelExtent { get { return this.Implementation.LabelExtent; } set { this.Implementation.LabelExtent = value; } }
        /// <summary>
        /// Gets or sets the inner color to apply to the leader lines and label text, when the labels are placed inside.
        /// </summary>
        public Infragistics.Core.Graphics.Brush LabelInnerColor { get { return Infragistics.Core.APIConverter.Convert(this.Implementation.LabelInnerColor); } set { this.Implementation.LabelInnerColor = Infragistics.Core.APIConverter.Convert(value); } }
        /// <summary>
        /// Gets or sets the property path to use on the items in the ItemsSource for the label for a slice. If not set, the label for each slice will be the value of the slice.
        /// </summary>
        public string LabelMemberPath { get { return this.Implementation.LabelMemberPath; } set { this.Implementation.LabelMemberPath = value; } }
        /// <summary>
        /// Gets or sets the outer color to apply to the leader lines and label text, when the labels are placed outside.
        /// </summary>
        public Infragistics.Core.Graphics.Brush LabelOuterColor { get { return Infragistics.Core.APIConverter.Convert(this.Implementation.LabelOuterColor); } set { this.Implementation.LabelOuterColor = Infragistics.Core.APIConverter.Convert(value); } }
        /// <summary>
        /// Gets or sets the position of the text labels.
        /// </summary>
        public LabelsPosition LabelsPosition { get { return (Infragistics.Controls.Charts.LabelsPosition)this.Implementation.LabelsPosition; } set { this.Implementation.LabelsPosition = (Infragistics.Controls.Charts.Implementation.LabelsPosition)value; } }
        /// <summary>
        /// Gets or sets the margin between the slice and the top/bottom of the leader line.
        /// </summary>
        public double LeaderLineMargin { get { return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.LeaderLineMargin); } set { this.Implementation.LeaderLineMargin = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value); } }
        /// <summary>
        /// The LeaderLineMargin setter always takes dip; here the caller picks the unit. Either way
        /// the implementation stores pixels, and the property reads back in dip.
        /// </summary>
        public void SetLeaderLineMargin(Android.Util.ComplexUnitType unit, double value) 
        {
            this.Implementation.LeaderLineMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        /// <summary>
        /// Gets or sets the opacity of the leader line.
        /// </summary>
        public double LeaderLineOpacity { get { return this.Implementation.LeaderLineStyle != null ? this.Implementation.LeaderLineStyle.Opacity : double.NaN; } set { this.Implementation.LazyLeaderLineStyle.Opacity = value; } }
        /// <summary>
        /// Gets or sets the color of the stroke of the leader line.
        /// </summary>
        public Infragistics.Core.Graphics.Brush LeaderLineStroke { get { var obj = this.Implementation.LeaderLineStyle != null ? this.Implementation.LeaderLineStyle.Stroke : default(Infragistics.Portable.Graphics.Media.Brush); if (obj == null) obj = default(Infragistics.Portable.Graphics.Media.Brush); return Infragistics.Core.APIConverter.Convert(obj); } set { this.Implementation.LazyLeaderLineStyle.Stroke = Infragistics.Core.APIConverter.Convert(value); } }
        /// <summary>
        /// Gets or sets the thickness of the stroke of the leader line in device independent units.
        /// </summary>
        public double LeaderLineStrokeThickness { get { return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.LeaderLineStyle != null ? this.Implementation.LeaderLineStyle.StrokeThickness : double.NaN); } set { this.Implementation.LazyLeaderLineStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value); } }
        /// <summary>
        /// Writes through LazyLeaderLineStyle, as the property setter does.
        /// LeaderLineStrokeThickness reads back in dip whatever unit was used here: 4 px on a
        /// device where one dip is 2 pixels reads back as 2.
        /// </summary>
        public void SetLeaderLineStrokeThickness(Android.Util.ComplexUnitType unit, double value) 
        {
            this.Implementation.LazyLeaderLineStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        /// <summary>
        /// Gets or sets the type of leader line to draw between the slice and its label.
        /// </summary>
        public LeaderLineType LeaderLineType { get { return (Infragistics.Controls.Charts.LeaderLineType)this.Implementation.LeaderLineType; } set { this.Implementation.LeaderLineType = (Infragistics.Controls.Charts.Implementation.LeaderLineType)value; } }
        /// <summary>
        /// Gets or sets a LeaderLineVisibility value which determines when leader lines between slices and their labels should be drawn.
        /// </summary>
        public Infragistics.Core.Visibility LeaderLineVisibility { get { return (Infragistics.Core.Visibility)this.Implementation.LeaderLineVisibility; } set { this.Implementation.LeaderLineVisibility = (Infragistics.Portable.Components.UI.Visibility)value; } }
        /// <summary>
        /// Contains the legend associated with a series, set by the Legend.
        /// </summary>
        [Infragistics.WinMDPropertyToObjectTypeAttribute] 
        public Infragistics.Controls.Charts.LegendBase Legend { get { return (Infragistics.Controls.Charts.LegendBase)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Legend); } set { this.Implementation.Legend = (Infragistics.Controls.Charts.Implementation.LegendBase)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value); } }
        /// <summary>
        /// Gets or sets the property path to use on the items in the ItemsSource for the LegendItems of the Legend. If not set, the legend for each slice will be the label of the slice.
        /// </summary>
        public string LegendLabelMemberPath { get { return this.Implementation.LegendLabelMemberPath; } set { this.Implementation.LegendLabelMemberPath = value; } }
        /// <summary>
        /// Gets or sets the brush to apply to the slices in the others category.
        /// </summary>
        public Infragistics.Core.Graphics.Brush OthersCategoryFill { get { var obj = this.Implementation.OthersCategoryStyle != null ? this.Implementation.OthersCategoryStyle.Fill : default(Infragistics.Portable.Graphics.Media.Brush); if (obj == null) obj = default(Infragistics.Portable.Graphics.Media.Brush); return Infragistics.Core.APIConverter.Convert(obj); } set { this.Implementation.LazyOthersCategoryStyle.Fill = Infragistics.Core.APIConverter.Convert(value); } }
        /// <summary>
        /// Gets or sets the opacity of the others category.
        /// </summary>
        public double OthersCategoryOpacity { get { return this.Implementation.OthersCategoryStyle != null ? this.Implementation.OthersCategoryStyle.Opacity : double.NaN; } set { this.Implementation.LazyOthersCategoryStyle.Opacity = value; } }
        /// <summary>
        /// Gets or sets the color of the stroke to apply to the others category slices.
        /// </summary>
        public Infragistics.Core.Graphics.Brush OthersCategoryStroke { get { var obj = this.Implementation.OthersCategoryStyle != null ? this.Implementation.OthersCategoryStyle.Stroke : default(Infragistics.Portable.Graphics.Media.Brush); if (obj == null) obj = default(Infragistics.Portable.Graphics.Media.Brush); return Infragistics.Core.APIConverter.Convert(obj); } set { this.Implementation.LazyOthersCategoryStyle.Stroke = Infragistics.Core.APIConverter.Convert(value); } }
        /// <summary>
        /// Gets or sets the thickness of the stroke in device independent units to apply to the others category slices.
        /// </summary>
        public double OthersCategoryStrokeThickness { get { return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.OthersCategoryStyle != null ? this.Implementation.OthersCategoryStyle.StrokeThickness : double.NaN); } set { this.Implementation.LazyOthersCategoryStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value); } }
        /// <summary>
        /// Caller-chosen unit; stored as pixels, and OthersCategoryStrokeThickness reads back in
        /// dip.
        /// </summary>
        public void SetOthersCategoryStrokeThickness(Android.Util.ComplexUnitType unit, double value) 
        {
            this.Implementation.LazyOthersCategoryStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        /// <summary>
        /// Gets or sets the label for the others category slice in the others category legend and tooltips.
        /// </summary>
        public string OthersCategoryText { get { return this.Implementation.OthersCategoryText; } set { this.Implementation.OthersCategoryText = value; } }
        /// <summary>
        /// Gets or sets the percentage at which any slices smaller in individual percentage will be collected together as the &quot;Others&quot; category. When set to a value less than or equal to zero (the default), the category will not be shown.
        /// </summary>
        public double OthersCategoryThreshold { get { return this.Implementation.OthersCategoryThreshold; } set { this.Implementation.OthersCategoryThreshold = value; } }
        /// <summary>
        /// Defines the type of percentages by which the OthersCategoryThreshold property will test the data items to determine whether they should be collected into the &quot;Others&quot; category, when applicable.
        /// </summary>
        public OthersCategoryType OthersCategoryType { get { return (Infragistics.Controls.Charts.OthersCategoryType)this.Implementation.OthersCategoryType; } set { this.Implementation.OthersCategoryType = (Infragistics.Controls.Charts.Implementation.OthersCategoryType)value; } }
        /// <summary>
        /// Gets or sets the outline brushes to apply to the slices.
        /// </summary>
        public BrushCollection Outlines { get { return (BrushCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Outlines); } set { this.Implementation.Outlines = (Infragistics.Portable.BrushCollection)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value); } }
        /// <summary>
        /// Gets or set the DIP-to-device pixel ratio used to normalize and independently position and size the elements. By default this is determined based upon the height/width of the viewport compared to the total DIPs of the scripted drawing.
        /// </summary>
        public double PixelScalingRatio { get { return this.Implementation.PixelScalingRatio; } set { this.Implementation.PixelScalingRatio = value; } }
        /// <summary>
        /// Gets or sets the radius normal percentage factor by which the slice radius will be extended.
        /// </summary>
        public double RadiusFactor { get { return this.Implementation.RadiusFactor; } set { this.Implementation.RadiusFactor = value; } }
        /// <summary>
        /// Gets or sets the currently selected item. Changing this property changes the selection.
        /// </summary>
        public object SelectedItem { get { return this.Implementation.SelectedItem; } set { this.Implementation.SelectedItem = value; } }
        /// <summary>
        /// Gets the collection of items that are currently selected.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<object> SelectedItems { get { return this.Implementation.SelectedItems; } }
        /// <summary>
        /// Gets or sets the brush to apply to the selected slices.
        /// </summary>
        public Infragistics.Core.Graphics.Brush SelectedSliceFill { get { var obj = this.Implementation.SelectedStyle != null ? this.Implementation.SelectedStyle.Fill : default(Infragistics.Portable.Graphics.Media.Brush); if (obj == null) obj = default(Infragistics.Portable.Graphics.Media.Brush); return Infragistics.Core.APIConverter.Convert(obj); } set { this.Implementation.LazySelectedStyle.Fill = Infragistics.Core.APIConverter.Convert(value); } }
        /// <summary>
        /// Gets or sets the opacity of the selected slices.
        /// </summary>
        public double SelectedSliceOpacity { get { return this.Implementation.SelectedStyle != null ? this.Implementation.SelectedStyle.Opacity : double.NaN; } set { this.Implementation.LazySelectedStyle.Opacity = value; } }
        /// <summary>
        /// Gets or sets the collection of indices to highlight as selected.
        /// </summary>
        public IndexCollection SelectedSlices { get { return (IndexCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.SelectedSlices); } set { this.Implementation.SelectedSlices = (Infragistics.Controls.Charts.Implementation.IndexCollection)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value); } }
        /// <summary>
        /// Gets or sets the color of the stroke to apply to the selected slices.
        /// </summary>
        public Infragistics.Core.Graphics.Brush SelectedSliceStroke { get { var obj = this.Implementation.SelectedStyle != null ? this.Implementation.SelectedStyle.Stroke : default(Infragistics.Portable.Graphics.Media.Brush); if (obj == null) obj = default(Infragistics.Portable.Graphics.Media.Brush); return Infragistics.Core.APIConverter.Convert(obj); } set { this.Implementation.LazySelectedStyle.Stroke = Infragistics.Core.APIConverter.Convert(value); } }
        /// <summary>
        /// Gets or sets the thickness of the stroke in device independent units to apply to the selected slices.
        /// </summary>
        public double SelectedSliceStrokeThickness { get { return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.SelectedStyle != null ? this.Implementation.SelectedStyle.StrokeThickness : double.NaN); } set { this.Implementation.LazySelectedStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value); } }
        /// <summary>
        /// Caller-chosen unit; stored as pixels, and SelectedSliceStrokeThickness reads back in
        /// dip.
        /// </summary>
        public void SetSelectedSliceStrokeThickness(Android.Util.ComplexUnitType unit, double value) 
        {
            this.Implementation.LazySelectedStyle.StrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        /// <summary>
        /// Gets or sets the slice selection mode.
        /// </summary>
        public SliceSelectionMode SelectionMode { get { return (Infragistics.Controls.Charts.SliceSelectionMode)this.Implementation.SelectionMode; } set { this.Implementation.SelectionMode = (Infragistics.Controls.Charts.Implementation.SliceSelectionMode)value; } }
        /// <summary>
        /// Gets or sets the rotation angle of the first slice.
        /// </summary>
        public double StartAngle { get { return this.Implementation.StartAngle; } set { this.Implementation.StartAngle = value; } }
        /// <summary>
        /// Gets or sets whether the slices are laid out clockwise or counter-clockwise.
        /// </summary>
        public Infragistics.Core.Graphics.Media.SweepDirection SweepDirection { get { return this.Implementation.SweepDirection; } set { this.Implementation.SweepDirection = value; } }
        /// <summary>
        /// Gets or sets the property path on items in the ItemsSource for the value of each slice.
        /// </summary>
        public string ValueMemberPath { get { return this.Implementation.ValueMemberPath; } set { this.Implementation.ValueMemberPath = value; } }

        /// <summary>
        /// Shared by every constructor. The field is readonly, so only a constructor may write it;
        /// passing it by ref from a constructor lets this helper assign it. Order matters. The
        /// field is set first because Implementation, the three style syncs and the cast below all
        /// read _implementation, which the ref parameter aliases. The PropertyChanged hook comes
        /// last so nothing is forwarded before the view is fully wired.
        /// </summary>
        private void CtorImpl(
            ref Infragistics.Controls.Charts.Implementation.PieChartBase implMember,
            Infragistics.Controls.Charts.Implementation.PieChartBase implValue)
        {
            implMember = implValue;
            // Back-reference from the implementation to this view. It pairs with
            // IWidgetExternalObject.InternalObject, which points the other way.
            implMember.ExternalObject = this;

            
            // Hooks the style objects that exist now. False means follow the implementation's
            // current value rather than detach. A style that is null here stays unhooked until a
            // matching "...Style" change or an empty-name change re-syncs it.
            this.SyncFlattenedLeaderLineStyle(false);
            
            this.SyncFlattenedOthersCategoryStyle(false);
            
            this.SyncFlattenedSelectedStyle(false);
            
            // Only an implementation that raises PropertyChanged can be observed. Without one, the
            // view still works but forwards no changes.
            var npc__ = _implementation as System.ComponentModel.INotifyPropertyChanged;
            
            if (npc__ != null)
            {
                npc__.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnImplementation_PropertyChangedImpl);
                
            }

        }

        /// <summary>
        /// Exports the visualization data in JSON format.
        /// </summary>
        public string ExportSerializedVisualData()
        {
            return this.Implementation.ExportSerializedVisualData();
        }

        /// <summary>
        /// Exports the visualization data.
        /// </summary>
        public Infragistics.Portable.Charts.VisualData.PieChartVisualData ExportVisualData()
        {
            return this.Implementation.ExportVisualData();
        }
        public void Flush()
        {
            this.Implementation.Flush();
        }
        /// <summary>
        /// Forwards to the implementation's ILegendSeries members.
        /// </summary>
        void Infragistics.Core.Controls.Charts.ILegendSeries.ForSubItems(Action<object> action)
        {
            ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).ForSubItems(action);
        }
        int Infragistics.Core.Controls.Charts.ILegendSeries.ResolveLegendIndex()
        {
            return ((Infragistics.Core.Controls.Charts.ILegendSeries)this.Implementation).ResolveLegendIndex();
        }
        /// <summary>
        /// Each Notify method passes a change in source_ straight to the implementation; this class
        /// keeps no copy of the items.
        /// </summary>
        public void NotifyClearItems(object source_)
        {
            this.Implementation.NotifyClearItems(source_);
        }
        public void NotifyInsertItem(object source_, int index, object newItem)
        {
            this.Implementation.NotifyInsertItem(source_, index, newItem);
        }
        public void NotifyRemoveItem(object source_, int index, object oldItem)
        {
            this.Implementation.NotifyRemoveItem(source_, index, oldItem);
        }
        public void NotifySetItem(object source_, int index, object oldItem, object newItem)
        {
            this.Implementation.NotifySetItem(source_, index, oldItem, newItem);
        }
        
        /// <summary>
        /// Adapts the PropertyChanged signature; only the property name is passed on.
        /// </summary>
        private void OnImplementation_PropertyChangedImpl(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnImplementation_PropertyChanged(e.PropertyName);
        }
        /// <summary>
        /// Maps implementation property names to the names of this view's public properties. A null
        /// or empty name means any property may have changed. In that case all three style
        /// subscriptions are re-synced and an empty name is raised onward. Names that fall to the
        /// default branch are dropped, so a new implementation property stays invisible to
        /// listeners until it gets a case here.
        /// </summary>
        internal virtual void OnImplementation_PropertyChanged(string propertyName)
        {
            
            if (string.IsNullOrEmpty(propertyName))
            {
                this.SyncFlattenedLeaderLineStyle(false);
                
                this.SyncFlattenedOthersCategoryStyle(false);
                
                this.SyncFlattenedSelectedStyle(false);
                
                OnPropertyChanged("");
                return;
            }

            switch(propertyName)
            {
                case "ActualPixelScalingRatio":
                    OnPropertyChanged("ActualPixelScalingRatio");
                    break;
                case "AllowSliceExplosion":
                    OnPropertyChanged("AllowSliceExplosion");
                    break;
                case "AllowSliceSelection":
                    OnPropertyChanged("AllowSliceSelection");
                    break;
                case "Brushes":
                    OnPropertyChanged("Brushes");
                    break;
                case "ExplodedRadius":
                    OnPropertyChanged("ExplodedRadius");
                    break;
                case "ExplodedSlices":
                    OnPropertyChanged("ExplodedSlices");
                    break;
                case "Infragistics.Core.Controls.Charts.ILegendSeries.Container":
                    // The explicit ILegendSeries members are raised under their
                    // interface-qualified names, which are exactly the strings the implementation
                    // sends.
                    OnPropertyChanged("Infragistics.Core.Controls.Charts.ILegendSeries.Container");
                    break;
                case "Infragistics.Core.Controls.Charts.ILegendSeries.HasMarkers":
                    OnPropertyChanged("Infragistics.Core.Controls.Charts.ILegendSeries.HasMarkers");
                    break;
                case "Infragistics.Core.Controls.Charts.ILegendSeries.HasSubItems":
                    OnPropertyChanged("Infragistics.Core.Controls.Charts.ILegendSeries.HasSubItems");
                    break;
                case "Infragistics.Core.Controls.Charts.ILegendSeries.IsStacked":
                    OnPropertyChanged("Infragistics.Core.Controls.Charts.ILegendSeries.IsStacked");
                    break;
                case "Infragistics.Core.Controls.Charts.ILegendSeries.IsUsableInLegend":
                    OnPropertyChanged("Infragistics.Core.Controls.Charts.ILegendSeries.IsUsableInLegend");
                    break;
                case "Infragistics.Core.Controls.Charts.ILegendSeries.IsVertical":
                    OnPropertyChanged("Infragistics.Core.Controls.Charts.ILegendSeries.IsVertical");
                    break;
                case "InnerExtent":
                    OnPropertyChanged("InnerExtent");
                    break;
                case "IsSurfaceInteractionDisabled":
                    OnPropertyChanged("IsSurfaceInteractionDisabled");
                    break;
                case "ItemsSource":
                    OnPropertyChanged("ItemsSource");
                    break;
                case "LabelExtent":
                    OnPropertyChanged("LabelExtent");
                    break;
                case "LabelInnerColor":
                    OnPropertyChanged("LabelInnerColor");
                    break;
                case "LabelMemberPath":
                    OnPropertyChanged("LabelMemberPath");
                    break;
                case "LabelOuterColor":
                    OnPropertyChanged("LabelOuterColor");
                    break;
                case "LabelsPosition":
                    OnPropertyChanged("LabelsPosition");
                    break;
                case "LeaderLineMargin":
                    OnPropertyChanged("LeaderLineMargin");
                    break;
                case "LeaderLineStyle":
                
                    // The style object itself was replaced. The re-sync runs first so the handler
                    // moves from the old object to the new one before listeners read the new
                    // values. Each flattened property is then raised, because any of them may now
                    // differ.
                    this.SyncFlattenedLeaderLineStyle(false);
                    OnPropertyChanged("LeaderLineStroke");
                    OnPropertyChanged("LeaderLineStrokeThickness");
                    OnPropertyChanged("LeaderLineOpacity");
                    
                    break;
                case "LeaderLineType":
                    OnPropertyChanged("LeaderLineType");
                    break;
                case "LeaderLineVisibility":
                    OnPropertyChanged("LeaderLineVisibility");
                    break;
                case "Legend":
                    OnPropertyChanged("Legend");
                    break;
                case "LegendLabelMemberPath":
                    OnPropertyChanged("LegendLabelMemberPath");
                    break;
                case "OthersCategoryStyle":
                
                    // Same as for LeaderLineStyle: move the subscription to the new
                    // OthersCategoryStyle, then raise all four flattened properties.
                    this.SyncFlattenedOthersCategoryStyle(false);
                    OnPropertyChanged("OthersCategoryFill");
                    OnPropertyChanged("OthersCategoryStroke");
                    OnPropertyChanged("OthersCategoryStrokeThickness");
                    OnPropertyChanged("OthersCategoryOpacity");
                    
                    break;
                case "OthersCategoryText":
                    OnPropertyChanged("OthersCategoryText");
                    break;
                case "OthersCategoryThreshold":
                    OnPropertyChanged("OthersCategoryThreshold");
                    break;
                case "OthersCategoryType":
                    OnPropertyChanged("OthersCategoryType");
                    break;
                case "Outlines":
                    OnPropertyChanged("Outlines");
                    break;
                case "PixelScalingRatio":
                    OnPropertyChanged("PixelScalingRatio");
                    break;
                case "RadiusFactor":
                    OnPropertyChanged("RadiusFactor");
                    break;
                case "SelectedItem":
                    OnPropertyChanged("SelectedItem");
                    break;
                case "SelectedItems":
                    OnPropertyChanged("SelectedItems");
                    break;
                case "SelectedSlices":
                    OnPropertyChanged("SelectedSlices");
                    break;
                case "SelectedStyle":
                
                    // Same as for LeaderLineStyle: move the subscription to the new SelectedStyle,
                    // then raise all four flattened properties.
                    this.SyncFlattenedSelectedStyle(false);
                    OnPropertyChanged("SelectedSliceFill");
                    OnPropertyChanged("SelectedSliceStroke");
                    OnPropertyChanged("SelectedSliceStrokeThickness");
                    OnPropertyChanged("SelectedSliceOpacity");
                    
                    break;
                case "SelectionMode":
                    OnPropertyChanged("SelectionMode");
                    break;
                case "StartAngle":
                    OnPropertyChanged("StartAngle");
                    break;
                case "SweepDirection":
                    OnPropertyChanged("SweepDirection");
                    break;
                case "TextStyle":
                    // FontFamily, FontSize and FontStyle all read the one TextStyle object, so a
                    // change to it is raised under each of the three names.
                    OnPropertyChanged("FontFamily");
                    OnPropertyChanged("FontSize");
                    OnPropertyChanged("FontStyle");
                    break;
                case "ValueMemberPath":
                    OnPropertyChanged("ValueMemberPath");
                    break;
                default:
                    break;
            }


        }
        /// <summary>
        /// Raises PropertyChanged with this view as sender. It is virtual so derived views can
        /// intercept the forwarded names.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler list is copied first so a handler removed between the null check and the
            // call cannot leave a null delegate to invoke.
            System.ComponentModel.PropertyChangedEventHandler eh = this.PropertyChanged;
            
            if (eh != null)
            {
                eh(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                
            }
        }
        /// <summary>
        /// The point is converted to the implementation's point type before the click is simulated.
        /// </summary>
        public void SimulateLeftClick(Infragistics.Core.Point point)
        {
            this.Implementation.SimulateLeftClick(Infragistics.Core.APIConverter.Convert(point));
        }
        
        /// <summary>
        /// The style object this view is subscribed to. It is kept so the handler can be taken off
        /// it when the implementation swaps in another object.
        /// </summary>
        private Infragistics.Portable.Components.UI.Style _flattenedLeaderLineStyle;
        /// <summary>
        /// Only these three style properties map to public view properties; any other name raised
        /// by the style is ignored.
        /// </summary>
        private void OnFlattenedLeaderLineStylePropChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            string propName = e.PropertyName;
            switch (propName)
            {
                case "Opacity":
                    this.OnPropertyChanged("LeaderLineOpacity");
                    break;
                case "Stroke":
                    this.OnPropertyChanged("LeaderLineStroke");
                    break;
                case "StrokeThickness":
                    this.OnPropertyChanged("LeaderLineStrokeThickness");
                    break;
            }
        }
        /// <summary>
        /// Keeps at most one subscription, to the implementation's current LeaderLineStyle. The
        /// reference check returns early when the object has not changed, so repeated calls never
        /// add the handler twice; a double hook would raise every change twice. With forceUnhook
        /// true, the new object is null, so the held style is released and the field is cleared.
        /// </summary>
        private void SyncFlattenedLeaderLineStyle(bool forceUnhook)
        {
            var oldObj = _flattenedLeaderLineStyle;
            var newObj = forceUnhook ? null : this.Implementation.LeaderLineStyle;
            if (object.ReferenceEquals(oldObj, newObj))
            {
                return;
            }
            var oldINPC = oldObj as System.ComponentModel.INotifyPropertyChanged;
            if (oldINPC != null)
            {
                // A fresh delegate removes the old one because delegates compare equal by target
                // and method.
                oldINPC.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(OnFlattenedLeaderLineStylePropChanged);
            }
            _flattenedLeaderLineStyle = newObj;
            var newINPC = newObj as System.ComponentModel.INotifyPropertyChanged;
            if (newINPC != null)
            {
                newINPC.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnFlattenedLeaderLineStylePropChanged);
            }
        }
        /// <summary>
        /// The OthersCategoryStyle currently hooked; see SyncFlattenedOthersCategoryStyle.
        /// </summary>
        private Infragistics.Portable.Components.UI.Style _flattenedOthersCategoryStyle;
        /// <summary>
        /// Fill, Opacity, Stroke and StrokeThickness map to the OthersCategory* properties; other
        /// names are ignored.
        /// </summary>
        private void OnFlattenedOthersCategoryStylePropChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            string propName = e.PropertyName;
            switch (propName)
            {
                case "Fill":
                    this.OnPropertyChanged("OthersCategoryFill");
                    break;
                case "Opacity":
                    this.OnPropertyChanged("OthersCategoryOpacity");
                    break;
                case "Stroke":
                    this.OnPropertyChanged("OthersCategoryStroke");
                    break;
                case "StrokeThickness":
                    this.OnPropertyChanged("OthersCategoryStrokeThickness");
                    break;
            }
        }
        /// <summary>
        /// Same rules as SyncFlattenedLeaderLineStyle: no double hook for an unchanged object, and
        /// true releases the held style.
        /// </summary>
        private void SyncFlattenedOthersCategoryStyle(bool forceUnhook)
        {
            var oldObj = _flattenedOthersCategoryStyle;
            var newObj = forceUnhook ? null : this.Implementation.OthersCategoryStyle;
            if (object.ReferenceEquals(oldObj, newObj))
            {
                return;
            }
            var oldINPC = oldObj as System.ComponentModel.INotifyPropertyChanged;
            if (oldINPC != null)
            {
                oldINPC.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(OnFlattenedOthersCategoryStylePropChanged);
            }
            _flattenedOthersCategoryStyle = newObj;
            var newINPC = newObj as System.ComponentModel.INotifyPropertyChanged;
            if (newINPC != null)
            {
                newINPC.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnFlattenedOthersCategoryStylePropChanged);
            }
        }
        /// <summary>
        /// The SelectedStyle currently hooked; see SyncFlattenedSelectedStyle.
        /// </summary>
        private Infragistics.Portable.Components.UI.Style _flattenedSelectedStyle;
        /// <summary>
        /// Fill, Opacity, Stroke and StrokeThickness map to the SelectedSlice* properties; other
        /// names are ignored.
        /// </summary>
        private void OnFlattenedSelectedStylePropChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            string propName = e.PropertyName;
            switch (propName)
            {
                case "Fill":
                    this.OnPropertyChanged("SelectedSliceFill");
                    break;
                case "Opacity":
                    this.OnPropertyChanged("SelectedSliceOpacity");
                    break;
                case "Stroke":
                    this.OnPropertyChanged("SelectedSliceStroke");
                    break;
                case "StrokeThickness":
                    this.OnPropertyChanged("SelectedSliceStrokeThickness");
                    break;
            }
        }
        /// <summary>
        /// Same rules as SyncFlattenedLeaderLineStyle: no double hook for an unchanged object, and
        /// true releases the held style.
        /// </summary>
        private void SyncFlattenedSelectedStyle(bool forceUnhook)
        {
            var oldObj = _flattenedSelectedStyle;
            var newObj = forceUnhook ? null : this.Implementation.SelectedStyle;
            if (object.ReferenceEquals(oldObj, newObj))
            {
                return;
            }
            var oldINPC = oldObj as System.ComponentModel.INotifyPropertyChanged;
            if (oldINPC != null)
            {
                oldINPC.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(OnFlattenedSelectedStylePropChanged);
            }
            _flattenedSelectedStyle = newObj;
            var newINPC = newObj as System.ComponentModel.INotifyPropertyChanged;
            if (newINPC != null)
            {
                newINPC.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnFlattenedSelectedStylePropChanged);
            }
        }

        private Infragistics.Controls.Charts.PieChartFormatLabelEventHandler _formatLabel;
        /// <summary>
        /// Bridge from the implementation event. It maps the internal args to their public type
        /// through ToExternalObject, then raises the public event with this view as sender instead
        /// of the implementation.
        /// </summary>
        private void OnFormatLabel(object sender, Infragistics.Controls.Charts.Implementation.PieChartFormatLabelEventArgs args)
        {
            this.OnFormatLabel((Infragistics.Controls.Charts.PieChartFormatLabelEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
        }
        /// <summary>
        /// Invokes the FormatLabel event.
        /// </summary>
        /// <param name="e">The arguments for the event.</param>
        protected virtual void OnFormatLabel(Infragistics.Controls.Charts.PieChartFormatLabelEventArgs e)
        {
            var eh = this._formatLabel;
            if (eh != null) 
            {
                eh((Infragistics.Controls.Charts.PieChartViewBase)this, e);
            }
        }

        /// <summary>
        /// Raised when the slice is being rendered and provides a way to return the format of the text for the label.
        /// </summary>
        public event PieChartFormatLabelEventHandler FormatLabel
        {
            // Subscribers are kept in _formatLabel. The view hooks the implementation event only
            // when this list goes from empty to non-empty, so the implementation holds one handler
            // from this view however many subscribers there are. Adding null leaves an empty list
            // empty and hooks nothing. OnEventChanged is told on every add, even one that changes
            // no hook.
            add
            {
                var oldh__ = this._formatLabel;
            	this._formatLabel = (Infragistics.Controls.Charts.PieChartFormatLabelEventHandler)System.Delegate.Combine(this._formatLabel, value);
            	if (this._formatLabel != null && oldh__ == null)
                {
                    this.Implementation.FormatLabel += this.OnFormatLabel;
                }
                this.Implementation.OnEventChanged("FormatLabel");
            }
            // The implementation event is unhooked only when the last subscriber leaves. Removing
            // a handler that was never added leaves the list unchanged, and OnEventChanged is
            // still told.
            remove
            {
                var oldh__ = this._formatLabel;
                this._formatLabel = (Infragistics.Controls.Charts.PieChartFormatLabelEventHandler)System.Delegate.Remove(this._formatLabel, value);
                if (this._formatLabel == null && oldh__ != null)
                {
                    this.Implementation.FormatLabel -= this.OnFormatLabel;
                }
                this.Implementation.OnEventChanged("FormatLabel");
            }
        }

        private Infragistics.Controls.Charts.PieChartFormatLabelEventHandler _formatLegendLabel;
        /// <summary>
        /// FormatLegendLabel uses the same args type as FormatLabel and bridges the same way.
        /// </summary>
        private void OnFormatLegendLabel(object sender, Infragistics.Controls.Charts.Implementation.PieChartFormatLabelEventArgs args)
        {
            this.OnFormatLegendLabel((Infragistics.Controls.Charts.PieChartFormatLabelEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
        }
        /// <summary>
        /// Invokes the FormatLegendLabel event.
        /// </summary>
        /// <param name="e">The arguments for the event.</param>
        protected virtual void OnFormatLegendLabel(Infragistics.Controls.Charts.PieChartFormatLabelEventArgs e)
        {
            var eh = this._formatLegendLabel;
            if (eh != null) 
            {
                eh((Infragistics.Controls.Charts.PieChartViewBase)this, e);
            }
        }

        /// <summary>
        /// Raised when the label for a slice in the legend is being rendered and provides a way to return the label for the legend.
        /// </summary>
        public event PieChartFormatLabelEventHandler FormatLegendLabel
        {
            // Same pattern as FormatLabel: hook on the first subscriber, unhook after the last,
            // and notify OnEventChanged on every add or remove.
            add
            {
                var oldh__ = this._formatLegendLabel;
            	this._formatLegendLabel = (Infragistics.Controls.Charts.PieChartFormatLabelEventHandler)System.Delegate.Combine(this._formatLegendLabel, value);
            	if (this._formatLegendLabel != null && oldh__ == null)
                {
                    this.Implementation.FormatLegendLabel += this.OnFormatLegendLabel;
                }
                this.Implementation.OnEventChanged("FormatLegendLabel");
            }
            remove
            {
                var oldh__ = this._formatLegendLabel;
                this._formatLegendLabel = (Infragistics.Controls.Charts.PieChartFormatLabelEventHandler)System.Delegate.Remove(this._formatLegendLabel, value);
                if (this._formatLegendLabel == null && oldh__ != null)
                {
                    this.Implementation.FormatLegendLabel -= this.OnFormatLegendLabel;
                }
                this.Implementation.OnEventChanged("FormatLegendLabel");
            }
        }

        private Infragistics.Controls.Charts.LabelClickEventHandler _labelClick;
        private void OnLabelClick(object sender, Infragistics.Controls.Charts.Implementation.LabelClickEventArgs e)
        {
            this.OnLabelClick((Infragistics.Controls.Charts.LabelClickEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }
        /// <summary>
        /// Invokes the LabelClick event.
        /// </summary>
        /// <param name="e">The arguments for the event.</param>
        protected virtual void OnLabelClick(Infragistics.Controls.Charts.LabelClickEventArgs e)
        {
            var eh = this._labelClick;
            if (eh != null) 
            {
                eh((Infragistics.Controls.Charts.PieChartViewBase)this, e);
            }
        }

        /// <summary>
        /// Raised when the user has clicked on a label.
        /// </summary>
        public event LabelClickEventHandler LabelClick
        {
            // Same pattern as FormatLabel: the implementation event is hooked only while at least
            // one subscriber exists.
            add
            {
                var oldh__ = this._labelClick;
            	this._labelClick = (Infragistics.Controls.Charts.LabelClickEventHandler)System.Delegate.Combine(this._labelClick, value);
            	if (this._labelClick != null && oldh__ == null)
                {
                    this.Implementation.LabelClick += this.OnLabelClick;
                }
                this.Implementation.OnEventChanged("LabelClick");
            }
            remove
            {
                var oldh__ = this._labelClick;
                this._labelClick = (Infragistics.Controls.Charts.LabelClickEventHandler)System.Delegate.Remove(this._labelClick, value);
                if (this._labelClick == null && oldh__ != null)
                {
                    this.Implementation.LabelClick -= this.OnLabelClick;
                }
                this.Implementation.OnEventChanged("LabelClick");
            }
        }
        
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private Infragistics.Controls.Charts.SelectedItemChangedEventHandler _selectedItemChanged;
        private void OnSelectedItemChanged(object sender, Infragistics.Controls.Charts.Implementation.SelectedItemChangedEventArgs e)
        {
            this.OnSelectedItemChanged((Infragistics.Controls.Charts.SelectedItemChangedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }
        /// <summary>
        /// Invokes the SelectedItemChanged event.
        /// </summary>
        /// <param name="e">The arguments for the event.</param>
        protected virtual void OnSelectedItemChanged(Infragistics.Controls.Charts.SelectedItemChangedEventArgs e)
        {
            var eh = this._selectedItemChanged;
            if (eh != null) 
            {
                eh((Infragistics.Controls.Charts.PieChartViewBase)this, e);
            }
        }

        /// <summary>
        /// Raised when a single slice has been changed, if active selection mode.
        /// </summary>
        public event SelectedItemChangedEventHandler SelectedItemChanged
        {
            // Same pattern as FormatLabel: the implementation event is hooked only while at least
            // one subscriber exists.
            add
            {
                var oldh__ = this._selectedItemChanged;
            	this._selectedItemChanged = (Infragistics.Controls.Charts.SelectedItemChangedEventHandler)System.Delegate.Combine(this._selectedItemChanged, value);
            	if (this._selectedItemChanged != null && oldh__ == null)
                {
                    this.Implementation.SelectedItemChanged += this.OnSelectedItemChanged;
                }
                this.Implementation.OnEventChanged("SelectedItemChanged");
            }
            remove
            {
                var oldh__ = this._selectedItemChanged;
                this._selectedItemChanged = (Infragistics.Controls.Charts.SelectedItemChangedEventHandler)System.Delegate.Remove(this._selectedItemChanged, value);
                if (this._selectedItemChanged == null && oldh__ != null)
                {
                    this.Implementation.SelectedItemChanged -= this.OnSelectedItemChanged;
                }
                this.Implementation.OnEventChanged("SelectedItemChanged");
            }
        }

        private Infragistics.Controls.Charts.SelectedItemChangingEventHandler _selectedItemChanging;
        private void OnSelectedItemChanging(object sender, Infragistics.Controls.Charts.Implementation.SelectedItemChangingEventArgs e)
        {
            this.OnSelectedItemChanging((Infragistics.Controls.Charts.SelectedItemChangingEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }
        /// <summary>
        /// Invokes the SelectedItemChanging event.
        /// </summary>
        /// <param name="e">The arguments for the event.</param>
        protected virtual void OnSelectedItemChanging(Infragistics.Controls.Charts.SelectedItemChangingEventArgs e)
        {
            var eh = this._selectedItemChanging;
            if (eh != null) 
            {
                eh((Infragistics.Controls.Charts.PieChartViewBase)this, e);
            }
        }

        /// <summary>
        /// Raised when a single slice is about to be changed, if allowed by active selection mode.
        /// </summary>
        public event SelectedItemChangingEventHandler SelectedItemChanging
        {
            // Same pattern as FormatLabel: the implementation event is hooked only while at least
            // one subscriber exists.
            add
            {
                var oldh__ = this._selectedItemChanging;
            	this._selectedItemChanging = (Infragistics.Controls.Charts.SelectedItemChangingEventHandler)System.Delegate.Combine(this._selectedItemChanging, value);
            	if (this._selectedItemChanging != null && oldh__ == null)
                {
                    this.Implementation.SelectedItemChanging += this.OnSelectedItemChanging;
                }
                this.Implementation.OnEventChanged("SelectedItemChanging");
            }
            remove
            {
                var oldh__ = this._selectedItemChanging;
                this._selectedItemChanging = (Infragistics.Controls.Charts.SelectedItemChangingEventHandler)System.Delegate.Remove(this._selectedItemChanging, value);
                if (this._selectedItemChanging == null && oldh__ != null)
                {
                    this.Implementation.SelectedItemChanging -= this.OnSelectedItemChanging;
                }
                this.Implementation.OnEventChanged("SelectedItemChanging");
            }
        }

        private Infragistics.Controls.Charts.SelectedItemsChangedEventHandler _selectedItemsChanged;
        private void OnSelectedItemsChanged(object sender, Infragistics.Controls.Charts.Implementation.SelectedItemsChangedEventArgs e)
        {
            this.OnSelectedItemsChanged((Infragistics.Controls.Charts.SelectedItemsChangedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }
        /// <summary>
        /// Invokes the SelectedItemsChanged event.
        /// </summary>
        /// <param name="e">The arguments for the event.</param>
        protected virtual void OnSelectedItemsChanged(Infragistics.Controls.Charts.SelectedItemsChangedEventArgs e)
        {
            var eh = this._selectedItemsChanged;
            if (eh != null) 
            {
                eh((Infragistics.Controls.Charts.PieChartViewBase)this, e);
            }
        }

        /// <summary>
        /// Raised when the selection has changed, if active selection mode.
        /// </summary>
        public event SelectedItemsChangedEventHandler SelectedItemsChanged
        {
            // Same pattern as FormatLabel: the implementation event is hooked only while at least
            // one subscriber exists.
            add
            {
                var oldh__ = this._selectedItemsChanged;
            	this._selectedItemsChanged = (Infragistics.Controls.Charts.SelectedItemsChangedEventHandler)System.Delegate.Combine(this._selectedItemsChanged, value);
            	if (this._selectedItemsChanged != null && oldh__ == null)
                {
                    this.Implementation.SelectedItemsChanged += this.OnSelectedItemsChanged;
                }
                this.Implementation.OnEventChanged("SelectedItemsChanged");
            }
            remove
            {
                var oldh__ = this._selectedItemsChanged;
                this._selectedItemsChanged = (Infragistics.Controls.Charts.SelectedItemsChangedEventHandler)System.Delegate.Remove(this._selectedItemsChanged, value);
                if (this._selectedItemsChanged == null && oldh__ != null)
                {
                    this.Implementation.SelectedItemsChanged -= this.OnSelectedItemsChanged;
                }
                this.Implementation.OnEventChanged("SelectedItemsChanged");
            }
        }

        private Infragistics.Controls.Charts.SelectedItemsChangingEventHandler _selectedItemsChanging;
        private void OnSelectedItemsChanging(object sender, Infragistics.Controls.Charts.Implementation.SelectedItemsChangingEventArgs e)
        {
            this.OnSelectedItemsChanging((Infragistics.Controls.Charts.SelectedItemsChangingEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }
        /// <summary>
        /// Invokes the SelectedItemsChanging event.
        /// </summary>
        /// <param name="e">The arguments for the event.</param>
        protected virtual void OnSelectedItemsChanging(Infragistics.Controls.Charts.SelectedItemsChangingEventArgs e)
        {
            var eh = this._selectedItemsChanging;
            if (eh != null) 
            {
                eh((Infragistics.Controls.Charts.PieChartViewBase)this, e);
            }
        }

        /// <summary>
        /// Raised when the selection is about to be changed, if allowed by active selection mode.
        /// </summary>
        public event SelectedItemsChangingEventHandler SelectedItemsChanging
        {
            // Same pattern as FormatLabel: the implementation event is hooked only while at least
            // one subscriber exists.
            add
            {
                var oldh__ = this._selectedItemsChanging;
            	this._selectedItemsChanging = (Infragistics.Controls.Charts.SelectedItemsChangingEventHandler)System.Delegate.Combine(this._selectedItemsChanging, value);
            	if (this._selectedItemsChanging != null && oldh__ == null)
                {
                    this.Implementation.SelectedItemsChanging += this.OnSelectedItemsChanging;
                }
                this.Implementation.OnEventChanged("SelectedItemsChanging");
            }
            remove
            {
                var oldh__ = this._selectedItemsChanging;
                this._selectedItemsChanging = (Infragistics.Controls.Charts.SelectedItemsChangingEventHandler)System.Delegate.Remove(this._selectedItemsChanging, value);
                if (this._selectedItemsChanging == null && oldh__ != null)
                {
                    this.Implementation.SelectedItemsChanging -= this.OnSelectedItemsChanging;
                }
                this.Implementation.OnEventChanged("SelectedItemsChanging");
            }
        }

        private Infragistics.Controls.Charts.SliceClickEventHandler _sliceClick;
        private void OnSliceClick(object sender, Infragistics.Controls.Charts.Implementation.SliceClickEventArgs e)
        {
            this.OnSliceClick((Infragistics.Controls.Charts.SliceClickEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }
        /// <summary>
        /// Invokes the SliceClick event.
        /// </summary>
        /// <param name="e">The arguments for the event.</param>
        protected virtual void OnSliceClick(Infragistics.Controls.Charts.SliceClickEventArgs e)
        {
            var eh = this._sliceClick;
            if (eh != null) 
            {
                eh((Infragistics.Controls.Charts.PieChartViewBase)this, e);
            }
        }

        /// <summary>
        /// Raised when the user has clicked a slice, regardless of selection mode.
        /// </summary>
        public event SliceClickEventHandler SliceClick
        {
            // Same pattern as FormatLabel: the implementation event is hooked only while at least
            // one subscriber exists.
            add
            {
                var oldh__ = this._sliceClick;
            	this._sliceClick = (Infragistics.Controls.Charts.SliceClickEventHandler)System.Delegate.Combine(this._sliceClick, value);
            	if (this._sliceClick != null && oldh__ == null)
                {
                    this.Implementation.SliceClick += this.OnSliceClick;
                }
                this.Implementation.OnEventChanged("SliceClick");
            }
            remove
            {
                var oldh__ = this._sliceClick;
                this._sliceClick = (Infragistics.Controls.Charts.SliceClickEventHandler)System.Delegate.Remove(this._sliceClick, value);
                if (this._sliceClick == null && oldh__ != null)
                {
                    this.Implementation.SliceClick -= this.OnSliceClick;
                }
                this.Implementation.OnEventChanged("SliceClick");
            }
        }
    }
}
