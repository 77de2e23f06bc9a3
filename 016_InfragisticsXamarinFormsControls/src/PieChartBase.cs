using Infragistics.Portable.Charts;
using Infragistics.Portable.Charts.VisualData;
using Infragistics.Controls.Charts.Util;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.XamarinForms;
using Infragistics.Core;
using Infragistics.Core.Graphics.Media;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Displays category-based data as radial slices of a pie marked by annotation callouts.
    /// </summary>
    public abstract class PieChartBase : ViewBase, IXFWidgetExternalObject
    {
        /// <summary>
        /// Held weakly, so this reference alone does not keep a former legend alive. Readers must
        /// handle TryGetTarget returning false.
        /// </summary>
        internal System.WeakReference<LegendBase> PreviousLegend;
        private object _concreteObject;
        /// <summary>
        /// Null until InitializeImplementation runs. Every forwarding method below checks for null
        /// and then does nothing or returns null.
        /// </summary>
        private IPieChartBaseImplementation _implementation;
        /// <summary>
        /// Subscriber lists for the public events. While a field is non-null and an implementation
        /// is attached, the matching OnX handler is attached to that implementation exactly once.
        /// </summary>
        private PieChartFormatLabelEventHandler _formatLabel;
        private PieChartFormatLabelEventHandler _formatLegendLabel;
        private LabelClickEventHandler _labelClick;
        private SelectedItemChangedEventHandler _selectedItemChanged;
        private SelectedItemChangingEventHandler _selectedItemChanging;
        private SelectedItemsChangedEventHandler _selectedItemsChanged;
        private SelectedItemsChangingEventHandler _selectedItemsChanging;
        private SliceClickEventHandler _sliceClick;
        /// <summary>
        /// Created per instance by a field initializer, so it exists before any getter can run the
        /// Brushes or Outlines default creators that read from it.
        /// </summary>
        private PieChartStyleInfo _styleInfo = PieChartViewManager.GetDefaultBrushes(false);

        public PieChartBase()
        {
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used. The static
        /// field initializers that create the bindable properties run before this body, so
        /// registering the properties does not depend on these calls. The default-value creators,
        /// which call ExternalObjectFactory, run only when an instance first reads such a property,
        /// which is always after this body.
        /// </summary>
        static PieChartBase()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
            DataChartXFExternalObjectRegistration.Init();
        }

        /// <summary>
        /// Only code holding this key can set ActualPixelScalingRatio. Calling SetValue with the
        /// public ActualPixelScalingRatioProperty throws, because Xamarin.Forms rejects that for a
        /// read-only property. Its default is 1.0, while PixelScalingRatio defaults to NaN, so the
        /// actual ratio reads as a finite number before anything sets it.
        /// </summary>
        internal static readonly Xamarin.Forms.BindablePropertyKey ActualPixelScalingRatioPropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly("ActualPixelScalingRatio", typeof(double), typeof(PieChartBase), 1.0, Xamarin.Forms.BindingMode.OneWayToSource, null, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="ActualPixelScalingRatio" /> dependency property. 
        /// </summary>
        /// <seealso cref="ActualPixelScalingRatio" />
        public static readonly Xamarin.Forms.BindableProperty ActualPixelScalingRatioProperty = ActualPixelScalingRatioPropertyKey.BindableProperty;

        /// <summary>
        /// Identifies the <see cref="AllowSliceExplosion" /> dependency property. 
        /// </summary>
        /// <seealso cref="AllowSliceExplosion" />
        public static readonly Xamarin.Forms.BindableProperty AllowSliceExplosionProperty = Xamarin.Forms.BindableProperty.Create("AllowSliceExplosion", typeof(bool), typeof(PieChartBase), true, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("AllowSliceExplosion"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="AllowSliceSelection" /> dependency property. 
        /// </summary>
        /// <seealso cref="AllowSliceSelection" />
        public static readonly Xamarin.Forms.BindableProperty AllowSliceSelectionProperty = Xamarin.Forms.BindableProperty.Create("AllowSliceSelection", typeof(bool), typeof(PieChartBase), true, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("AllowSliceSelection"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="Brushes" /> dependency property. 
        /// </summary>
        /// <seealso cref="Brushes" />
        public static readonly Xamarin.Forms.BindableProperty BrushesProperty = Xamarin.Forms.BindableProperty.Create("Brushes", typeof(Infragistics.XamarinForms.BrushCollection), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("Brushes"); return true;}, null, null, null, o => {return (o as PieChartBase).CreateDefaultBrushes(); });

        /// <summary>
        /// Default-value creator for BrushesProperty. Xamarin.Forms calls it lazily, the first time
        /// Brushes is read on an instance that has no value yet. Each chart therefore gets its own
        /// collection, built from its own _styleInfo. A value created this way does not pass
        /// through the validate callback, so it does not mark Brushes as having a value.
        /// </summary>
        internal Infragistics.XamarinForms.BrushCollection CreateDefaultBrushes()
        {
            // A null result passes through the cast, and Brushes then reads as null. A non-null
            // result of any other type throws InvalidCastException on the first read.
            return (Infragistics.XamarinForms.BrushCollection)ExternalObjectFactory.XfFromInternal(_styleInfo.Brushes);
        }

        /// <summary>
        /// Identifies the <see cref="ExplodedRadius" /> dependency property. 
        /// </summary>
        /// <seealso cref="ExplodedRadius" />
        public static readonly Xamarin.Forms.BindableProperty ExplodedRadiusProperty = Xamarin.Forms.BindableProperty.Create("ExplodedRadius", typeof(double), typeof(PieChartBase), 0.2, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("ExplodedRadius"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="ExplodedSlices" /> dependency property. 
        /// </summary>
        /// <seealso cref="ExplodedSlices" />
        public static readonly Xamarin.Forms.BindableProperty ExplodedSlicesProperty = Xamarin.Forms.BindableProperty.Create("ExplodedSlices", typeof(IndexCollection), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("ExplodedSlices"); return true;}, null, null, null, o => { return new IndexCollection(); });

        /// <summary>
        /// Identifies the <see cref="FontAttributes" /> dependency property. 
        /// </summary>
        /// <seealso cref="FontAttributes" />
        public static readonly Xamarin.Forms.BindableProperty FontAttributesProperty = Xamarin.Forms.BindableProperty.Create("FontAttributes", typeof(Xamarin.Forms.FontAttributes), typeof(PieChartBase), Xamarin.Forms.FontAttributes.None, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("FontAttributes"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="FontFamily" /> dependency property. 
        /// </summary>
        /// <seealso cref="FontFamily" />
        public static readonly Xamarin.Forms.BindableProperty FontFamilyProperty = Xamarin.Forms.BindableProperty.Create("FontFamily", typeof(string), typeof(PieChartBase), "Verdana", Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("FontFamily"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="FontSize" /> dependency property. 
        /// </summary>
        /// <seealso cref="FontSize" />
        public static readonly Xamarin.Forms.BindableProperty FontSizeProperty = Xamarin.Forms.BindableProperty.Create("FontSize", typeof(double), typeof(PieChartBase), 12.0, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("FontSize"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="InnerExtent" /> dependency property. 
        /// </summary>
        /// <seealso cref="InnerExtent" />
        public static readonly Xamarin.Forms.BindableProperty InnerExtentProperty = Xamarin.Forms.BindableProperty.Create("InnerExtent", typeof(double), typeof(PieChartBase), 0.0, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("InnerExtent"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="IsSurfaceInteractionDisabled" /> dependency property. 
        /// </summary>
        /// <seealso cref="IsSurfaceInteractionDisabled" />
        public static readonly Xamarin.Forms.BindableProperty IsSurfaceInteractionDisabledProperty = Xamarin.Forms.BindableProperty.Create("IsSurfaceInteractionDisabled", typeof(bool), typeof(PieChartBase), false, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("IsSurfaceInteractionDisabled"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="ItemsSource" /> dependency property. 
        /// </summary>
        /// <seealso cref="ItemsSource" />
        public static readonly Xamarin.Forms.BindableProperty ItemsSourceProperty = Xamarin.Forms.BindableProperty.Create("ItemsSource", typeof(System.Collections.IEnumerable), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("ItemsSource"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="LabelExtent" /> dependency property. 
        /// </summary>
        /// <seealso cref="LabelExtent" />
        public static readonly Xamarin.Forms.BindableProperty LabelExtentProperty = Xamarin.Forms.BindableProperty.Create("LabelExtent", typeof(double), typeof(PieChartBase), 10.0, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("LabelExtent"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="LabelInnerColor" /> dependency property. 
        /// </summary>
        /// <seealso cref="LabelInnerColor" />
        public static readonly Xamarin.Forms.BindableProperty LabelInnerColorProperty = Xamarin.Forms.BindableProperty.Create("LabelInnerColor", typeof(Infragistics.XamarinForms.Brush), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("LabelInnerColor"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="LabelMemberPath" /> dependency property. 
        /// </summary>
        /// <seealso cref="LabelMemberPath" />
        public static readonly Xamarin.Forms.BindableProperty LabelMemberPathProperty = Xamarin.Forms.BindableProperty.Create("LabelMemberPath", typeof(string), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("LabelMemberPath"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="LabelOuterColor" /> dependency property. 
        /// </summary>
        /// <seealso cref="LabelOuterColor" />
        public static readonly Xamarin.Forms.BindableProperty LabelOuterColorProperty = Xamarin.Forms.BindableProperty.Create("LabelOuterColor", typeof(Infragistics.XamarinForms.Brush), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("LabelOuterColor"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="LabelsPosition" /> dependency property. 
        /// </summary>
        /// <seealso cref="LabelsPosition" />
        public static readonly Xamarin.Forms.BindableProperty LabelsPositionProperty = Xamarin.Forms.BindableProperty.Create("LabelsPosition", typeof(LabelsPosition), typeof(PieChartBase), LabelsPosition.Center, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("LabelsPosition"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="LeaderLineMargin" /> dependency property. 
        /// </summary>
        /// <seealso cref="LeaderLineMargin" />
        public static readonly Xamarin.Forms.BindableProperty LeaderLineMarginProperty = Xamarin.Forms.BindableProperty.Create("LeaderLineMargin", typeof(double), typeof(PieChartBase), 6.0, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("LeaderLineMargin"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="LeaderLineOpacity" /> dependency property. 
        /// </summary>
        /// <seealso cref="LeaderLineOpacity" />
        public static readonly Xamarin.Forms.BindableProperty LeaderLineOpacityProperty = Xamarin.Forms.BindableProperty.Create("LeaderLineOpacity", typeof(double), typeof(PieChartBase), double.NaN, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("LeaderLineOpacity"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="LeaderLineStroke" /> dependency property. 
        /// </summary>
        /// <seealso cref="LeaderLineStroke" />
        public static readonly Xamarin.Forms.BindableProperty LeaderLineStrokeProperty = Xamarin.Forms.BindableProperty.Create("LeaderLineStroke", typeof(Infragistics.XamarinForms.Brush), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("LeaderLineStroke"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="LeaderLineStrokeThickness" /> dependency property. 
        /// </summary>
        /// <seealso cref="LeaderLineStrokeThickness" />
        public static readonly Xamarin.Forms.BindableProperty LeaderLineStrokeThicknessProperty = Xamarin.Forms.BindableProperty.Create("LeaderLineStrokeThickness", typeof(double), typeof(PieChartBase), double.NaN, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("LeaderLineStrokeThickness"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="LeaderLineType" /> dependency property. 
        /// </summary>
        /// <seealso cref="LeaderLineType" />
        public static readonly Xamarin.Forms.BindableProperty LeaderLineTypeProperty = Xamarin.Forms.BindableProperty.Create("LeaderLineType", typeof(LeaderLineType), typeof(PieChartBase), LeaderLineType.Straight, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("LeaderLineType"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="LeaderLineVisibility" /> dependency property. 
        /// </summary>
        /// <seealso cref="LeaderLineVisibility" />
        public static readonly Xamarin.Forms.BindableProperty LeaderLineVisibilityProperty = Xamarin.Forms.BindableProperty.Create("LeaderLineVisibility", typeof(Infragistics.Core.Visibility), typeof(PieChartBase), Visibility.Visible, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("LeaderLineVisibility"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="Legend" /> dependency property. 
        /// </summary>
        /// <seealso cref="Legend" />
        public static readonly Xamarin.Forms.BindableProperty LegendProperty = Xamarin.Forms.BindableProperty.Create("Legend", typeof(LegendBase), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("Legend"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="LegendLabelMemberPath" /> dependency property. 
        /// </summary>
        /// <seealso cref="LegendLabelMemberPath" />
        public static readonly Xamarin.Forms.BindableProperty LegendLabelMemberPathProperty = Xamarin.Forms.BindableProperty.Create("LegendLabelMemberPath", typeof(string), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("LegendLabelMemberPath"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="OthersCategoryFill" /> dependency property. 
        /// </summary>
        /// <seealso cref="OthersCategoryFill" />
        public static readonly Xamarin.Forms.BindableProperty OthersCategoryFillProperty = Xamarin.Forms.BindableProperty.Create("OthersCategoryFill", typeof(Infragistics.XamarinForms.Brush), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("OthersCategoryFill"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="OthersCategoryOpacity" /> dependency property. 
        /// </summary>
        /// <seealso cref="OthersCategoryOpacity" />
        public static readonly Xamarin.Forms.BindableProperty OthersCategoryOpacityProperty = Xamarin.Forms.BindableProperty.Create("OthersCategoryOpacity", typeof(double), typeof(PieChartBase), double.NaN, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("OthersCategoryOpacity"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="OthersCategoryStroke" /> dependency property. 
        /// </summary>
        /// <seealso cref="OthersCategoryStroke" />
        public static readonly Xamarin.Forms.BindableProperty OthersCategoryStrokeProperty = Xamarin.Forms.BindableProperty.Create("OthersCategoryStroke", typeof(Infragistics.XamarinForms.Brush), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("OthersCategoryStroke"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="OthersCategoryStrokeThickness" /> dependency property. 
        /// </summary>
        /// <seealso cref="OthersCategoryStrokeThickness" />
        public static readonly Xamarin.Forms.BindableProperty OthersCategoryStrokeThicknessProperty = Xamarin.Forms.BindableProperty.Create("OthersCategoryStrokeThickness", typeof(double), typeof(PieChartBase), double.NaN, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("OthersCategoryStrokeThickness"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="OthersCategoryText" /> dependency property. 
        /// </summary>
        /// <seealso cref="OthersCategoryText" />
        public static readonly Xamarin.Forms.BindableProperty OthersCategoryTextProperty = Xamarin.Forms.BindableProperty.Create("OthersCategoryText", typeof(string), typeof(PieChartBase), "Others", Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("OthersCategoryText"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="OthersCategoryThreshold" /> dependency property. 
        /// </summary>
        /// <seealso cref="OthersCategoryThreshold" />
        public static readonly Xamarin.Forms.BindableProperty OthersCategoryThresholdProperty = Xamarin.Forms.BindableProperty.Create("OthersCategoryThreshold", typeof(double), typeof(PieChartBase), 3.0, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("OthersCategoryThreshold"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="OthersCategoryType" /> dependency property. 
        /// </summary>
        /// <seealso cref="OthersCategoryType" />
        public static readonly Xamarin.Forms.BindableProperty OthersCategoryTypeProperty = Xamarin.Forms.BindableProperty.Create("OthersCategoryType", typeof(OthersCategoryType), typeof(PieChartBase), OthersCategoryType.Percent, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("OthersCategoryType"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="Outlines" /> dependency property. 
        /// </summary>
        /// <seealso cref="Outlines" />
        public static readonly Xamarin.Forms.BindableProperty OutlinesProperty = Xamarin.Forms.BindableProperty.Create("Outlines", typeof(Infragistics.XamarinForms.BrushCollection), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("Outlines"); return true;}, null, null, null, o => {return (o as PieChartBase).CreateDefaultOutlines(); });

        /// <summary>
        /// Outlines counterpart of CreateDefaultBrushes: created lazily and per instance from this
        /// chart's _styleInfo.Outlines, without marking Outlines as set.
        /// </summary>
        internal Infragistics.XamarinForms.BrushCollection CreateDefaultOutlines()
        {
            return (Infragistics.XamarinForms.BrushCollection)ExternalObjectFactory.XfFromInternal(_styleInfo.Outlines);
        }

        /// <summary>
        /// Identifies the <see cref="PixelScalingRatio" /> dependency property. 
        /// </summary>
        /// <seealso cref="PixelScalingRatio" />
        public static readonly Xamarin.Forms.BindableProperty PixelScalingRatioProperty = Xamarin.Forms.BindableProperty.Create("PixelScalingRatio", typeof(double), typeof(PieChartBase), double.NaN, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("PixelScalingRatio"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="RadiusFactor" /> dependency property. 
        /// </summary>
        /// <seealso cref="RadiusFactor" />
        public static readonly Xamarin.Forms.BindableProperty RadiusFactorProperty = Xamarin.Forms.BindableProperty.Create("RadiusFactor", typeof(double), typeof(PieChartBase), 0.9, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("RadiusFactor"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="SelectedItem" /> dependency property. 
        /// </summary>
        /// <seealso cref="SelectedItem" />
        public static readonly Xamarin.Forms.BindableProperty SelectedItemProperty = Xamarin.Forms.BindableProperty.Create("SelectedItem", typeof(object), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("SelectedItem"); return true;}, null, null, null, null);

        /// <summary>
        /// The default creator gives each instance its own empty ObservableCollection on first
        /// read, so one chart's selection list is never shared with another's. Replacing the
        /// collection is possible only internally, through this key.
        /// </summary>
        internal static readonly Xamarin.Forms.BindablePropertyKey SelectedItemsPropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly("SelectedItems", typeof(ObservableCollection<object>), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.OneWayToSource, null, null, null, null, o => {return new ObservableCollection<object>(); });

        /// <summary>
        /// Identifies the <see cref="SelectedItems" /> dependency property. 
        /// </summary>
        /// <seealso cref="SelectedItems" />
        public static readonly Xamarin.Forms.BindableProperty SelectedItemsProperty = SelectedItemsPropertyKey.BindableProperty;

        /// <summary>
        /// Identifies the <see cref="SelectedSliceFill" /> dependency property. 
        /// </summary>
        /// <seealso cref="SelectedSliceFill" />
        public static readonly Xamarin.Forms.BindableProperty SelectedSliceFillProperty = Xamarin.Forms.BindableProperty.Create("SelectedSliceFill", typeof(Infragistics.XamarinForms.Brush), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("SelectedSliceFill"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="SelectedSliceOpacity" /> dependency property. 
        /// </summary>
        /// <seealso cref="SelectedSliceOpacity" />
        public static readonly Xamarin.Forms.BindableProperty SelectedSliceOpacityProperty = Xamarin.Forms.BindableProperty.Create("SelectedSliceOpacity", typeof(double), typeof(PieChartBase), double.NaN, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("SelectedSliceOpacity"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="SelectedSlices" /> dependency property. 
        /// </summary>
        /// <seealso cref="SelectedSlices" />
        public static readonly Xamarin.Forms.BindableProperty SelectedSlicesProperty = Xamarin.Forms.BindableProperty.Create("SelectedSlices", typeof(IndexCollection), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("SelectedSlices"); return true;}, null, null, null, o => { return new IndexCollection(); });

        /// <summary>
        /// Identifies the <see cref="SelectedSliceStroke" /> dependency property. 
        /// </summary>
        /// <seealso cref="SelectedSliceStroke" />
        public static readonly Xamarin.Forms.BindableProperty SelectedSliceStrokeProperty = Xamarin.Forms.BindableProperty.Create("SelectedSliceStroke", typeof(Infragistics.XamarinForms.Brush), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("SelectedSliceStroke"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="SelectedSliceStrokeThickness" /> dependency property. 
        /// </summary>
        /// <seealso cref="SelectedSliceStrokeThickness" />
        public static readonly Xamarin.Forms.BindableProperty SelectedSliceStrokeThicknessProperty = Xamarin.Forms.BindableProperty.Create("SelectedSliceStrokeThickness", typeof(double), typeof(PieChartBase), double.NaN, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("SelectedSliceStrokeThickness"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="SelectionMode" /> dependency property. 
        /// </summary>
        /// <seealso cref="SelectionMode" />
        public static readonly Xamarin.Forms.BindableProperty SelectionModeProperty = Xamarin.Forms.BindableProperty.Create("SelectionMode", typeof(SliceSelectionMode), typeof(PieChartBase), SliceSelectionMode.Single, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("SelectionMode"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="StartAngle" /> dependency property. 
        /// </summary>
        /// <seealso cref="StartAngle" />
        public static readonly Xamarin.Forms.BindableProperty StartAngleProperty = Xamarin.Forms.BindableProperty.Create("StartAngle", typeof(double), typeof(PieChartBase), 0.0, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("StartAngle"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="SweepDirection" /> dependency property. 
        /// </summary>
        /// <seealso cref="SweepDirection" />
        public static readonly Xamarin.Forms.BindableProperty SweepDirectionProperty = Xamarin.Forms.BindableProperty.Create("SweepDirection", typeof(SweepDirection), typeof(PieChartBase), SweepDirection.Clockwise, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("SweepDirection"); return true;}, null, null, null, null);

        /// <summary>
        /// Identifies the <see cref="ValueMemberPath" /> dependency property. 
        /// </summary>
        /// <seealso cref="ValueMemberPath" />
        public static readonly Xamarin.Forms.BindableProperty ValueMemberPathProperty = Xamarin.Forms.BindableProperty.Create("ValueMemberPath", typeof(string), typeof(PieChartBase), null, Xamarin.Forms.BindingMode.TwoWay, (o, v) => { (o as PieChartBase).MarkHasValue("ValueMemberPath"); return true;}, null, null, null, null);

        /// <summary>
        /// Gets the pixel scaling ratio actually in use by this PieChart.
        /// </summary>
        /// <seealso cref="ActualPixelScalingRatioProperty" />
        public double ActualPixelScalingRatio
        {
            get
            {
                // Reads 1.0 until the internal setter stores another value.
                return (double)(this.GetValue(ActualPixelScalingRatioProperty));
            }
            internal set
            {
                // Goes through the key. No validate callback was registered for this property, so
                // unlike the public properties it is never passed to MarkHasValue.
                this.SetValue(ActualPixelScalingRatioPropertyKey, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user can explode the pie chart slices.
        /// </summary>
        /// <seealso cref="AllowSliceExplosionProperty" />
        public bool AllowSliceExplosion
        {
            get
            {
                return (bool)(this.GetValue(AllowSliceExplosionProperty));
            }
            set
            {
                // Every public bindable property of this class registers the same validate
                // callback. It calls MarkHasValue with the property's own name and returns true,
                // so no value is ever rejected. Xamarin.Forms validates before comparing with the
                // current value, so setting a property to the value it already holds still marks
                // it. The name string appears twice in each Create call, as the property name and
                // as the MarkHasValue argument, and both must change together on a rename. The
                // default binding mode is TwoWay, so a binding without an explicit mode writes
                // changes back to its source.
                this.SetValue(AllowSliceExplosionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user can select the pie chart slices by clicking.
        /// This dependency property indicates whether user action is enabled or disabled. When set to true - user can select slices through the UI.When set to false - user cannot select slices.
        /// </summary>
        /// <seealso cref="AllowSliceSelectionProperty" />
        public bool AllowSliceSelection
        {
            get
            {
                return (bool)(this.GetValue(AllowSliceSelectionProperty));
            }
            set
            {
                this.SetValue(AllowSliceSelectionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a collection of <see cref="Brush"/> objects to be cycled through and used as slice fills.
        /// </summary>
        /// <seealso cref="BrushesProperty" />
        public Infragistics.XamarinForms.BrushCollection Brushes
        {
            get
            {
                // The first read without a prior set creates the default collection. Setting null
                // stores null; it does not restore the defaults, because the creator runs only
                // when no value exists.
                return (Infragistics.XamarinForms.BrushCollection)(this.GetValue(BrushesProperty));
            }
            set
            {
                this.SetValue(BrushesProperty, value);
            }
        }

        /// <summary>
        /// A plain field-backed property, not a bindable one, so setting it raises no property
        /// change notification.
        /// </summary>
        internal object ConcreteObject
        {
            get
            {
                return _concreteObject;
            }
            set
            {
                _concreteObject = value;
            }
        }

        /// <summary>
        /// Gets or sets a valid accent radius, scaled by the pie chart <see cref="Radius"/>, to be applied on exploded slices.
        /// </summary>
        /// <seealso cref="ExplodedRadiusProperty" />
        public double ExplodedRadius
        {
            get
            {
                // Defaults to 0.2. Any double is accepted here.
                return (double)(this.GetValue(ExplodedRadiusProperty));
            }
            set
            {
                this.SetValue(ExplodedRadiusProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a <see cref="IndexCollection"/> containing the numeric indices (starting at 0) of pie chart slices, ordered clockwise starting from 12 o'clock, that will be drawn exploded from the pie chart center point.
        /// </summary>
        /// <seealso cref="ExplodedSlicesProperty" />
        public IndexCollection ExplodedSlices
        {
            get
            {
                // The first read creates a new empty IndexCollection for this instance. A single
                // default object would be shared by every chart, and exploded indices would leak
                // between them. Changing the returned collection in place does not go through
                // SetValue, so such edits never reach the validate callback or MarkHasValue.
                return (IndexCollection)(this.GetValue(ExplodedSlicesProperty));
            }
            set
            {
                this.SetValue(ExplodedSlicesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the font attributes for labels displayed with the pie chart.
        /// </summary>
        /// <seealso cref="FontAttributesProperty" />
        public Xamarin.Forms.FontAttributes FontAttributes
        {
            get
            {
                return (Xamarin.Forms.FontAttributes)(this.GetValue(FontAttributesProperty));
            }
            set
            {
                this.SetValue(FontAttributesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the font family for labels displayed with the pie chart.
        /// </summary>
        /// <seealso cref="FontFamilyProperty" />
        public string FontFamily
        {
            get
            {
                // Defaults to the family name "Verdana". The string is stored as given, without
                // checking that the family is available.
                return (string)(this.GetValue(FontFamilyProperty));
            }
            set
            {
                this.SetValue(FontFamilyProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the font size for labels displayed with the pie chart.
        /// </summary>
        /// <seealso cref="FontSizeProperty" />
        [Xamarin.Forms.TypeConverterAttribute(typeof(Xamarin.Forms.FontSizeConverter))]
        public double FontSize
        {
            // The FontSizeConverter attribute lets XAML supply named font sizes as well as
            // numbers. The registered default is 12.0.
            get
            {
                return (double)(this.GetValue(FontSizeProperty));
            }
            set
            {
                this.SetValue(FontSizeProperty, value);
            }
        }

        internal IPieChartBaseImplementation Implementation
        {
            // Read-only here. The field changes only in InitializeImplementation, which also moves
            // event forwarding. Assigning _implementation anywhere else would leave the forwarding
            // handlers on the wrong implementation.
            get
            {
                return _implementation;
            }
        }

        /// <summary>
        /// Gets or sets a valid extent which is an inner radius of this PieChart. It is scaled by <see cref="PixelScalingRatio"/>. Upon scaling this value must be in the range [0, <see cref="Radius"/>).
        /// </summary>
        /// <seealso cref="InnerExtentProperty" />
        public double InnerExtent
        {
            get
            {
                // Defaults to 0.0. The validate callback accepts any double, so the range given in
                // the summary is not enforced here.
                return (double)(this.GetValue(InnerExtentProperty));
            }
            set
            {
                this.SetValue(InnerExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether processing user actions on the control surface is disabled.
        /// </summary>
        /// <seealso cref="IsSurfaceInteractionDisabledProperty" />
        public bool IsSurfaceInteractionDisabled
        {
            get
            {
                return (bool)(this.GetValue(IsSurfaceInteractionDisabledProperty));
            }
            set
            {
                this.SetValue(IsSurfaceInteractionDisabledProperty, value);
            }
        }

        [Infragistics.Portable.Runtime.JsonAPITreatAsRefAttribute]
        [Infragistics.Portable.Runtime.TSWidgetMemberNameAttribute("dataSource")]
        /// <summary>
        /// Gets or sets a data source collection containing data objects from which data values for this PieChart should be extracted.
        /// </summary>
        /// <seealso cref="ItemsSourceProperty" />
        public System.Collections.IEnumerable ItemsSource
        {
            get
            {
                return (System.Collections.IEnumerable)(this.GetValue(ItemsSourceProperty));
            }
            set
            {
                this.SetValue(ItemsSourceProperty, value);
            }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            // Converted from ConcreteObject on every read; nothing is cached here.
            get { return WidgetUtilities.FromExternalObject(ConcreteObject); }
        }

        /// <summary>
        /// Gets or sets the distance away from the chart's center point where the outer edge of the slice’s callout label is located, in device-independent pixels, but not including the margin.
        /// </summary>
        /// <seealso cref="LabelExtentProperty" />
        public double LabelExtent
        {
            get
            {
                return (double)(this.GetValue(LabelExtentProperty));
            }
            set
            {
                this.SetValue(LabelExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color of labels drawn inside the pie chart slices.
        /// </summary>
        /// <seealso cref="LabelInnerColorProperty" />
        public Infragistics.XamarinForms.Brush LabelInnerColor
        {
            get
            {
                return (Infragistics.XamarinForms.Brush)(this.GetValue(LabelInnerColorProperty));
            }
            set
            {
                this.SetValue(LabelInnerColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the path to the property of item objects of the <see cref="ItemsSource"/>, that provides label values for pie chart slices.
        /// </summary>
        /// <seealso cref="LabelMemberPathProperty" />
        public string LabelMemberPath
        {
            get
            {
                return (string)(this.GetValue(LabelMemberPathProperty));
            }
            set
            {
                this.SetValue(LabelMemberPathProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the color of labels drawn outside the pie chart slices.
        /// </summary>
        /// <seealso cref="LabelOuterColorProperty" />
        public Infragistics.XamarinForms.Brush LabelOuterColor
        {
            get
            {
                return (Infragistics.XamarinForms.Brush)(this.GetValue(LabelOuterColorProperty));
            }
            set
            {
                this.SetValue(LabelOuterColorProperty, value);
            }
        }

        /// <summary>
        /// Represents the position of the annotation labels of the pie chart in relation to their slice.
        /// </summary>
        /// <seealso cref="LabelsPositionProperty" />
        public LabelsPosition LabelsPosition
        {
            get
            {
                return (LabelsPosition)(this.GetValue(LabelsPositionProperty));
            }
            set
            {
                this.SetValue(LabelsPositionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the distance between the chart's label leader line end and the label, in device-independent pixels, but not including the label extent.
        /// </summary>
        /// <seealso cref="LeaderLineMarginProperty" />
        public double LeaderLineMargin
        {
            get
            {
                return (double)(this.GetValue(LeaderLineMarginProperty));
            }
            set
            {
                this.SetValue(LeaderLineMarginProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the opacity of the series label leader lines.
        /// </summary>
        /// <seealso cref="LeaderLineOpacityProperty" />
        public double LeaderLineOpacity
        {
            get
            {
                // Defaults to NaN. With ==, NaN is unequal even to itself, so code testing for the
                // default must use double.IsNaN. Xamarin.Forms compares values with Equals, which
                // treats NaN as equal to NaN, so setting NaN again raises no property change.
                return (double)(this.GetValue(LeaderLineOpacityProperty));
            }
            set
            {
                this.SetValue(LeaderLineOpacityProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the stroke brush for the annotation callout leader lines.
        /// </summary>
        /// <seealso cref="LeaderLineStrokeProperty" />
        public Infragistics.XamarinForms.Brush LeaderLineStroke
        {
            get
            {
                return (Infragistics.XamarinForms.Brush)(this.GetValue(LeaderLineStrokeProperty));
            }
            set
            {
                this.SetValue(LeaderLineStrokeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the stroke thickness of the series' annotation callout leader lines, in device-independent pixels.
        /// </summary>
        /// <seealso cref="LeaderLineStrokeThicknessProperty" />
        public double LeaderLineStrokeThickness
        {
            get
            {
                return (double)(this.GetValue(LeaderLineStrokeThicknessProperty));
            }
            set
            {
                this.SetValue(LeaderLineStrokeThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the type of the series's annotation callout leader line.
        /// </summary>
        /// <seealso cref="LeaderLineTypeProperty" />
        public LeaderLineType LeaderLineType
        {
            get
            {
                return (LeaderLineType)(this.GetValue(LeaderLineTypeProperty));
            }
            set
            {
                this.SetValue(LeaderLineTypeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the visibility of annotation callout leader lines.
        /// </summary>
        /// <seealso cref="LeaderLineVisibilityProperty" />
        public Infragistics.Core.Visibility LeaderLineVisibility
        {
            get
            {
                return (Infragistics.Core.Visibility)(this.GetValue(LeaderLineVisibilityProperty));
            }
            set
            {
                this.SetValue(LeaderLineVisibilityProperty, value);
            }
        }

        [Infragistics.WinMDPropertyToObjectTypeAttribute]

        /// <summary>
        /// Gets or sets the <see cref="Legend"/> associated with this instance of <see cref="PieChart"/>. 
        /// </summary>
        /// <seealso cref="LegendProperty" />
        public LegendBase Legend
        {
            get
            {
                return (LegendBase)(this.GetValue(LegendProperty));
            }
            set
            {
                this.SetValue(LegendProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the path to the property of item objects of the <see cref="ItemsSource"/>, that provides legend label values for pie chart slices.
        /// </summary>
        /// <seealso cref="LegendLabelMemberPathProperty" />
        public string LegendLabelMemberPath
        {
            get
            {
                return (string)(this.GetValue(LegendLabelMemberPathProperty));
            }
            set
            {
                this.SetValue(LegendLabelMemberPathProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the fill color of the "Others" category slice.
        /// </summary>
        /// <seealso cref="OthersCategoryFillProperty" />
        public Infragistics.XamarinForms.Brush OthersCategoryFill
        {
            get
            {
                return (Infragistics.XamarinForms.Brush)(this.GetValue(OthersCategoryFillProperty));
            }
            set
            {
                this.SetValue(OthersCategoryFillProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the opacity of the "Others" category slice.
        /// </summary>
        /// <seealso cref="OthersCategoryOpacityProperty" />
        public double OthersCategoryOpacity
        {
            get
            {
                return (double)(this.GetValue(OthersCategoryOpacityProperty));
            }
            set
            {
                this.SetValue(OthersCategoryOpacityProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the stroke color of the "Others" category slice.
        /// </summary>
        /// <seealso cref="OthersCategoryStrokeProperty" />
        public Infragistics.XamarinForms.Brush OthersCategoryStroke
        {
            get
            {
                return (Infragistics.XamarinForms.Brush)(this.GetValue(OthersCategoryStrokeProperty));
            }
            set
            {
                this.SetValue(OthersCategoryStrokeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the stroke thickness of the "Others" category slice in device-independent pixels.
        /// </summary>
        /// <seealso cref="OthersCategoryStrokeThicknessProperty" />
        public double OthersCategoryStrokeThickness
        {
            get
            {
                return (double)(this.GetValue(OthersCategoryStrokeThicknessProperty));
            }
            set
            {
                this.SetValue(OthersCategoryStrokeThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the label of the "Others" category slice.
        /// </summary>
        /// <seealso cref="OthersCategoryTextProperty" />
        public string OthersCategoryText
        {
            get
            {
                // Defaults to "Others". Null or any other string is accepted.
                return (string)(this.GetValue(OthersCategoryTextProperty));
            }
            set
            {
                this.SetValue(OthersCategoryTextProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the threshold value to aggregate the data items into the 'Others' category.
        /// </summary>
        /// <seealso cref="OthersCategoryThresholdProperty" />
        public double OthersCategoryThreshold
        {
            get
            {
                // Defaults to 3.0, and OthersCategoryType defaults to Percent. Any double is
                // accepted here, including zero and negative values.
                return (double)(this.GetValue(OthersCategoryThresholdProperty));
            }
            set
            {
                this.SetValue(OthersCategoryThresholdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the type of aggregation of the data items. 
        /// </summary>
        /// <seealso cref="OthersCategoryTypeProperty" />
        public OthersCategoryType OthersCategoryType
        {
            get
            {
                return (OthersCategoryType)(this.GetValue(OthersCategoryTypeProperty));
            }
            set
            {
                this.SetValue(OthersCategoryTypeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a collection containing <see cref="Brush"/> objects which need to be drawn as slice outlines.
        /// </summary>
        /// <seealso cref="OutlinesProperty" />
        public Infragistics.XamarinForms.BrushCollection Outlines
        {
            get
            {
                return (Infragistics.XamarinForms.BrushCollection)(this.GetValue(OutlinesProperty));
            }
            set
            {
                this.SetValue(OutlinesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a valid pixel scaling ratio. 
        /// </summary>
        /// <seealso cref="PixelScalingRatioProperty" />
        public double PixelScalingRatio
        {
            get
            {
                // Defaults to NaN, unlike ActualPixelScalingRatio, which defaults to 1.0. The two
                // are separate properties, and this file does not copy one into the other.
                return (double)(this.GetValue(PixelScalingRatioProperty));
            }
            set
            {
                this.SetValue(PixelScalingRatioProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a valid radius factor to be applied on this PieChart radius. Upon scaling the factor must be in the range [0, 1]. 
        /// </summary>
        /// <seealso cref="RadiusFactorProperty" />
        public double RadiusFactor
        {
            get
            {
                // Defaults to 0.9. Any double is accepted, including values outside the range
                // given in the summary.
                return (double)(this.GetValue(RadiusFactorProperty));
            }
            set
            {
                this.SetValue(RadiusFactorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        /// <seealso cref="SelectedItemProperty" />
        public object SelectedItem
        {
            get
            {
                return (object)(this.GetValue(SelectedItemProperty));
            }
            set
            {
                this.SetValue(SelectedItemProperty, value);
            }
        }

        /// <summary>
        /// Gets the collection of slices currently selected.
        /// </summary>
        /// <seealso cref="SelectedItemsProperty" />
        public System.Collections.ObjectModel.ObservableCollection<object> SelectedItems
        {
            get
            {
                // Returns this instance's lazily created collection unless the internal setter has
                // replaced it.
                return (System.Collections.ObjectModel.ObservableCollection<object>)(this.GetValue(SelectedItemsProperty));
            }
            internal set
            {
                // Uses the key, because the public SelectedItemsProperty cannot be set directly.
                this.SetValue(SelectedItemsPropertyKey, value);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Brush"/> object to use to define the fill pattern of the selected slice.
        /// </summary>
        /// <seealso cref="SelectedSliceFillProperty" />
        public Infragistics.XamarinForms.Brush SelectedSliceFill
        {
            get
            {
                return (Infragistics.XamarinForms.Brush)(this.GetValue(SelectedSliceFillProperty));
            }
            set
            {
                this.SetValue(SelectedSliceFillProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the opacity of the selected slice.
        /// </summary>
        /// <seealso cref="SelectedSliceOpacityProperty" />
        public double SelectedSliceOpacity
        {
            get
            {
                return (double)(this.GetValue(SelectedSliceOpacityProperty));
            }
            set
            {
                this.SetValue(SelectedSliceOpacityProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a collection containing the numeric indices (starting at 0) of pie chart slices, ordered clockwise starting from 12 o'clock, that are seleced.
        /// </summary>
        /// <seealso cref="SelectedSlicesProperty" />
        public IndexCollection SelectedSlices
        {
            get
            {
                // Same per-instance lazy IndexCollection as ExplodedSlices. In-place edits to it
                // likewise bypass SetValue and MarkHasValue.
                return (IndexCollection)(this.GetValue(SelectedSlicesProperty));
            }
            set
            {
                this.SetValue(SelectedSlicesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Brush"/> object to use to define how the selected slice will be outlined.
        /// </summary>
        /// <seealso cref="SelectedSliceStrokeProperty" />
        public Infragistics.XamarinForms.Brush SelectedSliceStroke
        {
            get
            {
                return (Infragistics.XamarinForms.Brush)(this.GetValue(SelectedSliceStrokeProperty));
            }
            set
            {
                this.SetValue(SelectedSliceStrokeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the a value indicating the thickness of the selected slice outline.
        /// </summary>
        /// <seealso cref="SelectedSliceStrokeThicknessProperty" />
        public double SelectedSliceStrokeThickness
        {
            get
            {
                return (double)(this.GetValue(SelectedSliceStrokeThicknessProperty));
            }
            set
            {
                this.SetValue(SelectedSliceStrokeThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a single or multiple pie chart slices can be selected at the same time.
        /// </summary>
        /// <seealso cref="SelectionModeProperty" />
        public SliceSelectionMode SelectionMode
        {
            get
            {
                // Defaults to SliceSelectionMode.Single.
                return (SliceSelectionMode)(this.GetValue(SelectionModeProperty));
            }
            set
            {
                this.SetValue(SelectionModeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the location of the start of the first pie chart slice, in degrees rotated clockwise starting at an angle of 0 degrees at 12 o'clock.
        /// </summary>
        /// <seealso cref="StartAngleProperty" />
        public double StartAngle
        {
            get
            {
                // Defaults to 0. The value is stored as given, with no normalization here; for
                // example, 450 stays 450 rather than becoming 90.
                return (double)(this.GetValue(StartAngleProperty));
            }
            set
            {
                this.SetValue(StartAngleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the direction in which the pie chart slices should be drawn.
        /// </summary>
        /// <seealso cref="SweepDirectionProperty" />
        public Infragistics.Core.Graphics.Media.SweepDirection SweepDirection
        {
            get
            {
                return (Infragistics.Core.Graphics.Media.SweepDirection)(this.GetValue(SweepDirectionProperty));
            }
            set
            {
                this.SetValue(SweepDirectionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the path to the property of item objects of the <see cref="ItemsSource"/>, that provides values that will be mapped to slice lengths of the pie chart.
        /// </summary>
        /// <seealso cref="ValueMemberPathProperty" />
        public string ValueMemberPath
        {
            get
            {
                return (string)(this.GetValue(ValueMemberPathProperty));
            }
            set
            {
                this.SetValue(ValueMemberPathProperty, value);
            }
        }

        /// <summary>
        /// Returns a string containing <see cref="PieChartBase"/> speific serialized visual data of this control.
        /// </summary>
        /// <returns>Returns a string containing <see cref="PieChartBase"/> speific serialized visual data of this control.</returns>
        public string ExportSerializedVisualData()
        {
            // Returns null while no implementation is attached. Callers cannot tell that apart
            // from an implementation that itself returns null.
            if (Implementation != null)
            {
                return Implementation.ExportSerializedVisualData();
            }
            return null;
        }

        /// <summary>
        /// Returns an instance of visual data of this control.
        /// </summary>
        /// <returns>Returns an instance of visual data of this control.</returns>
        public PieChartVisualData ExportVisualData()
        {
            // Returns null until an implementation is attached.
            if (Implementation != null)
            {
                return Implementation.ExportVisualData();
            }
            return null;
        }

        /// <summary>
        /// The Pie Chart will relinquish the use of any hidden labels and leader lines for hardware acceleration, allowing the chart to attempt to reuse those resources for in-view labels and leader lines.
        /// </summary>
        public void Flush()
        {
            // Does nothing while no implementation is attached.
            if (Implementation != null)
            {
                Implementation.Flush();
            }
        }

        /// <summary>
        /// Moves the forwarding handlers from the current implementation to newImpl, then makes
        /// newImpl current. Only events with at least one subscriber on this chart are forwarded.
        /// This keeps the rule the event accessors follow: an implementation carries a given OnX
        /// handler once while the matching field is non-null, and not at all otherwise. Passing
        /// null detaches everything and leaves the chart without an implementation, after which the
        /// forwarding methods below do nothing or return null. Passing the implementation that is
        /// already current removes and re-adds the same handlers, which still leaves one copy of
        /// each.
        /// </summary>
        internal virtual void InitializeImplementation(IPieChartBaseImplementation newImpl)
        {
            // Captured before _implementation is replaced, because after the assignment below this
            // method has no other reference to the old implementation. Any handler left on it
            // would keep calling into this chart.
            var oldImpl = this.Implementation;
            if (oldImpl != null)
            {
                // Each guard tests the same field that decided, in the add accessor, whether the
                // handler was attached. So only handlers that were actually added are removed, and
                // detach stays symmetric with attach.
                if (_formatLabel != null)
                {
                    oldImpl.FormatLabel -= OnFormatLabel;
                }
                if (_formatLegendLabel != null)
                {
                    oldImpl.FormatLegendLabel -= OnFormatLegendLabel;
                }
                if (_labelClick != null)
                {
                    oldImpl.LabelClick -= OnLabelClick;
                }
                if (_selectedItemChanged != null)
                {
                    oldImpl.SelectedItemChanged -= OnSelectedItemChanged;
                }
                if (_selectedItemChanging != null)
                {
                    oldImpl.SelectedItemChanging -= OnSelectedItemChanging;
                }
                if (_selectedItemsChanged != null)
                {
                    oldImpl.SelectedItemsChanged -= OnSelectedItemsChanged;
                }
                if (_selectedItemsChanging != null)
                {
                    oldImpl.SelectedItemsChanging -= OnSelectedItemsChanging;
                }
                if (_sliceClick != null)
                {
                    oldImpl.SliceClick -= OnSliceClick;
                }
            }
            // Attaching comes after detaching, so a chart that already had subscribers keeps
            // receiving each event, now from newImpl. Subscribers added while no implementation
            // existed are hooked up here, because the add accessors skip attaching when
            // Implementation is null.
            if (newImpl != null)
            {
                if (_formatLabel != null)
                {
                    newImpl.FormatLabel += OnFormatLabel;
                }
                if (_formatLegendLabel != null)
                {
                    newImpl.FormatLegendLabel += OnFormatLegendLabel;
                }
                if (_labelClick != null)
                {
                    newImpl.LabelClick += OnLabelClick;
                }
                if (_selectedItemChanged != null)
                {
                    newImpl.SelectedItemChanged += OnSelectedItemChanged;
                }
                if (_selectedItemChanging != null)
                {
                    newImpl.SelectedItemChanging += OnSelectedItemChanging;
                }
                if (_selectedItemsChanged != null)
                {
                    newImpl.SelectedItemsChanged += OnSelectedItemsChanged;
                }
                if (_selectedItemsChanging != null)
                {
                    newImpl.SelectedItemsChanging += OnSelectedItemsChanging;
                }
                if (_sliceClick != null)
                {
                    newImpl.SliceClick += OnSliceClick;
                }
            }
            // Assigned only after both blocks, so every handler removed above was removed from the
            // implementation it had been added to. From here on, the event accessors attach to and
            // detach from newImpl.
            _implementation = newImpl;
        }

        /// <summary>
        /// Notifies the series that items were cleared so it can reset any cached data. For internal use when there is no collection changed notification.
        /// </summary>
        /// <param name="source_"> The source of the notification, which should be the original collection. This can be a model from the view layer, in the case of supplying an explicit view-model collection or a hierarchical item source.
        /// </param>
        public void NotifyClearItems(object source_)
        {
            // Notifications made while no implementation is attached are dropped. Nothing here
            // queues them or replays them when an implementation is attached later.
            if (Implementation != null)
            {
                Implementation.NotifyClearItems(source_);
            }
        }

        /// <summary>
        /// Notifies the series that item count has changed so it can reset any cached data. For internal use when there is no collection changed notification.
        /// </summary>
        /// <param name="source_"> This can be a view-model item in the case of a hierarchical data item source or when the user chooses to provide a separate collection of view-models. Otherwise this will be the original data item collection (or model).
        /// </param>
        /// <param name="index">The index of the inserted item.
        /// </param>
        /// <param name="newItem">The inserted data item.
        /// </param>
        public void NotifyInsertItem(object source_, int index, object newItem)
        {
            // Dropped without an implementation, like the other Notify methods. Index and item are
            // passed through unchecked.
            if (Implementation != null)
            {
                Implementation.NotifyInsertItem(source_, index, newItem);
            }
        }

        /// <summary>
        /// Notifies the series that item count has changed so it can reset any cached data. For internal use when there is no collection changed notification.
        /// </summary>
        /// <param name="source_"> This can be a view-model item in the case of a hierarchical data item source or when the user chooses to provide a separate collection of view-models. Otherwise this will be the original data item collection (or model).
        /// </param>
        /// <param name="index">The index of the removed item.
        /// </param>
        /// <param name="oldItem">Optional, the data item removed.
        /// </param>
        public void NotifyRemoveItem(object source_, int index, object oldItem)
        {
            // Dropped without an implementation. oldItem may be null, as its parameter description
            // allows.
            if (Implementation != null)
            {
                Implementation.NotifyRemoveItem(source_, index, oldItem);
            }
        }

        /// <summary>
        /// Notifies the series that item count has changed so it can reset any cached data. For internal use when there is no collection changed notification.
        /// </summary>
        /// <param name="source_"> This can be a view-model item in the case of a hierarchical data item source or when the user chooses to provide a separate collection of view-models. Otherwise this will be the original data item collection (or model).
        /// </param>
        /// <param name="index">The index of the removed item.
        /// </param>
        /// <param name="oldItem">Optional, the data item that was replaced.
        /// </param>
        /// <param name="newItem">Optional, the new data item.
        /// </param>
        public void NotifySetItem(object source_, int index, object oldItem, object newItem)
        {
            // Dropped without an implementation. Both item arguments are forwarded as given, null
            // included.
            if (Implementation != null)
            {
                Implementation.NotifySetItem(source_, index, oldItem, newItem);
            }
        }

        /// <summary>
        /// Simulates a left-click action of a mouse at a given point relative to the view.
        /// </summary>
        /// <param name="point">A given point to emulate a left-click upon.</param>
        public void SimulateLeftClick(Xamarin.Forms.Point point)
        {
            // Ignored while no implementation is attached. The point is passed through in view
            // coordinates, without any conversion here.
            if (Implementation != null)
            {
                Implementation.SimulateLeftClick(point);
            }
        }

        /// <summary>
        /// Bridges the implementation's FormatLabel event to this control's subscribers. It is
        /// attached to the implementation only while _formatLabel is non-null.
        /// </summary>
        private void OnFormatLabel(object sender, PieChartFormatLabelEventArgs args)
        {
            // Copied to a local so that a handler removed between the null test and the call
            // cannot leave a null delegate to invoke.
            var handler = _formatLabel;
            if (handler != null)
            {
                // The chart passes itself as sender instead of the implementation's sender, so
                // subscribers see the control they subscribed to. The args object is handed on as
                // received.
                handler(this, args);
            }
        }

        /// <summary>
        /// Fired when auto generating a pie chart label.
        /// </summary>
        public event PieChartFormatLabelEventHandler FormatLabel
        {
            add
            {
                // Delegates are immutable, so oldH keeps the subscriber list as it was before this
                // call and shows whether this is the first subscriber.
                var oldH = _formatLabel;
                _formatLabel += value;
                // The forwarding handler is attached once, on the change from no subscribers to
                // some. Later subscribers only join the delegate list. For example, adding A and
                // then B attaches OnFormatLabel once, and both A and B run through it. With no
                // implementation yet, the attach is left to InitializeImplementation.
                if (_formatLabel != null && oldH == null && Implementation != null)
                {
                    Implementation.FormatLabel += OnFormatLabel;
                }
            }
            remove
            {
                var oldH = _formatLabel;
                // Removing a handler that was never added leaves _formatLabel unchanged. The field
                // then equals oldH, it is not null, and nothing is detached.
                _formatLabel -= value;
                // Detached only when the last subscriber leaves. With A and B subscribed, removing
                // A keeps the forwarding, and removing B then detaches it. A handler added twice
                // must be removed twice, because delegate removal takes off one occurrence per
                // call.
                if (_formatLabel == null && oldH != null && Implementation != null)
                {
                    Implementation.FormatLabel -= OnFormatLabel;
                }
            }
        }

        /// <summary>
        /// Same bridging as OnFormatLabel, for legend labels. It is attached only while
        /// _formatLegendLabel is non-null.
        /// </summary>
        private void OnFormatLegendLabel(object sender, PieChartFormatLabelEventArgs args)
        {
            var handler = _formatLegendLabel;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Fired when auto generating a pie chart legend label.
        /// </summary>
        public event PieChartFormatLabelEventHandler FormatLegendLabel
        {
            add
            {
                var oldH = _formatLegendLabel;
                _formatLegendLabel += value;
                // Same first-subscriber rule as FormatLabel: attach once when the list goes from
                // empty to non-empty, or defer to InitializeImplementation when there is no
                // implementation.
                if (_formatLegendLabel != null && oldH == null && Implementation != null)
                {
                    Implementation.FormatLegendLabel += OnFormatLegendLabel;
                }
            }
            remove
            {
                var oldH = _formatLegendLabel;
                _formatLegendLabel -= value;
                // Detaches only when the last legend-label subscriber has been removed.
                if (_formatLegendLabel == null && oldH != null && Implementation != null)
                {
                    Implementation.FormatLegendLabel -= OnFormatLegendLabel;
                }
            }
        }

        /// <summary>
        /// Forwards label clicks with this chart as sender. The local copy guards against the list
        /// being cleared between the test and the call.
        /// </summary>
        private void OnLabelClick(object sender, LabelClickEventArgs e)
        {
            var handler = _labelClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Fired when a mouse left-clicks a label of a pie slice.
        /// </summary>
        public event LabelClickEventHandler LabelClick
        {
            add
            {
                var oldH = _labelClick;
                _labelClick += value;
                // Attaches OnLabelClick only for the first subscriber, so the implementation never
                // invokes it more than once per click.
                if (_labelClick != null && oldH == null && Implementation != null)
                {
                    Implementation.LabelClick += OnLabelClick;
                }
            }
            remove
            {
                var oldH = _labelClick;
                _labelClick -= value;
                // Detaches only on the change to no subscribers. Removing an unknown handler
                // changes nothing.
                if (_labelClick == null && oldH != null && Implementation != null)
                {
                    Implementation.LabelClick -= OnLabelClick;
                }
            }
        }

        /// <summary>
        /// Forwards the after-change notification. By the time it runs, the implementation has
        /// already applied the new selection.
        /// </summary>
        private void OnSelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            var handler = _selectedItemChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Fires after changing the selected item.
        /// </summary>
        public event SelectedItemChangedEventHandler SelectedItemChanged
        {
            add
            {
                var oldH = _selectedItemChanged;
                _selectedItemChanged += value;
                // Attaches OnSelectedItemChanged only for the first subscriber. Later ones share
                // that single forwarding.
                if (_selectedItemChanged != null && oldH == null && Implementation != null)
                {
                    Implementation.SelectedItemChanged += OnSelectedItemChanged;
                }
            }
            remove
            {
                var oldH = _selectedItemChanged;
                _selectedItemChanged -= value;
                // Detaches only when the last subscriber has been removed.
                if (_selectedItemChanged == null && oldH != null && Implementation != null)
                {
                    Implementation.SelectedItemChanged -= OnSelectedItemChanged;
                }
            }
        }

        /// <summary>
        /// Subscribers run synchronously inside the implementation's raise, so anything they set on
        /// e is already in place when the implementation continues after the call.
        /// </summary>
        private void OnSelectedItemChanging(object sender, SelectedItemChangingEventArgs e)
        {
            var handler = _selectedItemChanging;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Fires before changing the selected item.
        /// </summary>
        public event SelectedItemChangingEventHandler SelectedItemChanging
        {
            add
            {
                var oldH = _selectedItemChanging;
                _selectedItemChanging += value;
                // Attaches OnSelectedItemChanging only for the first subscriber. With no
                // implementation, InitializeImplementation attaches it later.
                if (_selectedItemChanging != null && oldH == null && Implementation != null)
                {
                    Implementation.SelectedItemChanging += OnSelectedItemChanging;
                }
            }
            remove
            {
                var oldH = _selectedItemChanging;
                _selectedItemChanging -= value;
                // Detaches only when the last subscriber has been removed.
                if (_selectedItemChanging == null && oldH != null && Implementation != null)
                {
                    Implementation.SelectedItemChanging -= OnSelectedItemChanging;
                }
            }
        }

        /// <summary>
        /// Forwards the after-change notification for the whole selection, with this chart as
        /// sender.
        /// </summary>
        private void OnSelectedItemsChanged(object sender, SelectedItemsChangedEventArgs e)
        {
            var handler = _selectedItemsChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Fires after changing the collection of selected items.
        /// </summary>
        public event SelectedItemsChangedEventHandler SelectedItemsChanged
        {
            add
            {
                var oldH = _selectedItemsChanged;
                _selectedItemsChanged += value;
                // Attaches OnSelectedItemsChanged only for the first subscriber.
                if (_selectedItemsChanged != null && oldH == null && Implementation != null)
                {
                    Implementation.SelectedItemsChanged += OnSelectedItemsChanged;
                }
            }
            remove
            {
                var oldH = _selectedItemsChanged;
                _selectedItemsChanged -= value;
                // Detaches only when the last subscriber has been removed.
                if (_selectedItemsChanged == null && oldH != null && Implementation != null)
                {
                    Implementation.SelectedItemsChanged -= OnSelectedItemsChanged;
                }
            }
        }

        /// <summary>
        /// As with the single-item changing event, handlers run before the implementation
        /// continues, so changes they make to e are seen when it resumes.
        /// </summary>
        private void OnSelectedItemsChanging(object sender, SelectedItemsChangingEventArgs e)
        {
            var handler = _selectedItemsChanging;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Fires before changing the collection of selected items.
        /// </summary>
        public event SelectedItemsChangingEventHandler SelectedItemsChanging
        {
            add
            {
                var oldH = _selectedItemsChanging;
                _selectedItemsChanging += value;
                // Attaches OnSelectedItemsChanging only for the first subscriber.
                if (_selectedItemsChanging != null && oldH == null && Implementation != null)
                {
                    Implementation.SelectedItemsChanging += OnSelectedItemsChanging;
                }
            }
            remove
            {
                var oldH = _selectedItemsChanging;
                _selectedItemsChanging -= value;
                // Detaches only when the last subscriber has been removed.
                if (_selectedItemsChanging == null && oldH != null && Implementation != null)
                {
                    Implementation.SelectedItemsChanging -= OnSelectedItemsChanging;
                }
            }
        }

        /// <summary>
        /// Forwards slice clicks with this chart as sender instead of the implementation.
        /// </summary>
        private void OnSliceClick(object sender, SliceClickEventArgs e)
        {
            var handler = _sliceClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Fired when a pie slice of the pie chart is clicked using the left mouse button.
        /// </summary>
        public event SliceClickEventHandler SliceClick
        {
            add
            {
                var oldH = _sliceClick;
                _sliceClick += value;
                // Attaches OnSliceClick only for the first subscriber, so one click reaches each
                // subscriber once.
                if (_sliceClick != null && oldH == null && Implementation != null)
                {
                    Implementation.SliceClick += OnSliceClick;
                }
            }
            remove
            {
                var oldH = _sliceClick;
                _sliceClick -= value;
                // Detaches only when the last subscriber has been removed. A handler subscribed
                // twice needs two removals before this runs.
                if (_sliceClick == null && oldH != null && Implementation != null)
                {
                    Implementation.SliceClick -= OnSliceClick;
                }
            }
        }
    }
}
