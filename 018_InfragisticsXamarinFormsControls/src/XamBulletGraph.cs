using System.Collections.Generic;
using WidgetUtilities = Infragistics.Portable.Runtime.WidgetUtilities;

namespace Infragistics.XamarinForms.Controls.Gauges {
    /// <summary>
    /// This <see cref="XamBulletGraph"/> control depicts a progress from the start of the range to a certain value.
    /// </summary>
    [Xamarin.Forms.RenderWith((typeof (XamBulletGraphRenderer)))]
    public class XamBulletGraph : Infragistics.XamarinForms.Controls.ViewBase, Infragistics.Portable.Runtime.IXFWidgetExternalObject {
        /// <summary>
        /// Backing field for ConcreteObject. The explicit XFInternalObject property passes this
        /// field through WidgetUtilities.FromExternalObject.
        /// </summary>
        private object _concreteObject;
        /// <summary>
        /// Null from construction until InitializeImplementation supplies one. Every public method
        /// below checks for null and returns a default instead.
        /// </summary>
        private IXamBulletGraphImplementation _implementation;
        
        /// <summary>
        /// Read-only property. Only code holding this key can set it, and the key is internal, so
        /// outside code can read and bind but not assign. With OneWayToSource as the default mode,
        /// a binding pushes the control's value out to the source. The default of 100 equals the
        /// MaximumValue default. The d suffix keeps the boxed default a double, matching the
        /// registered type and the (double) unboxing cast in the getter.
        /// </summary>
        internal static readonly Xamarin.Forms.BindablePropertyKey ActualMaximumValuePropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly("ActualMaximumValue", typeof(double), typeof(XamBulletGraph), 100d, Xamarin.Forms.BindingMode.OneWayToSource, null, null, null, null);
        /// <summary>
        /// The public field is for GetValue and bindings. Setting through it fails because the
        /// property is read-only.
        /// </summary>
        public static readonly Xamarin.Forms.BindableProperty ActualMaximumValueProperty = ActualMaximumValuePropertyKey.BindableProperty;
        /// <summary>
        /// Read-only counterpart of MinimumValue. Its default of 0 equals the MinimumValue default.
        /// </summary>
        internal static readonly Xamarin.Forms.BindablePropertyKey ActualMinimumValuePropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly("ActualMinimumValue", typeof(double), typeof(XamBulletGraph), 0d, Xamarin.Forms.BindingMode.OneWayToSource, null, null, null, null);
        public static readonly Xamarin.Forms.BindableProperty ActualMinimumValueProperty = ActualMinimumValuePropertyKey.BindableProperty;
        /// <summary>
        /// Defaults to 1, whereas the settable PixelScalingRatio defaults to NaN.
        /// </summary>
        internal static readonly Xamarin.Forms.BindablePropertyKey ActualPixelScalingRatioPropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly("ActualPixelScalingRatio", typeof(double), typeof(XamBulletGraph), 1d, Xamarin.Forms.BindingMode.OneWayToSource, null, null, null, null);
        /// <summary>
        /// Identifies the ActualPixelScalingRatio read-only dependency property.
        /// </summary>
        /// <seealso cref="ActualPixelScalingRatio"/>
        public static readonly Xamarin.Forms.BindableProperty ActualPixelScalingRatioProperty = ActualPixelScalingRatioPropertyKey.BindableProperty;
        
        /// <summary>
        /// Read-only and false by default. It changes only through the internal setter, which uses
        /// the key.
        /// </summary>
        internal static readonly Xamarin.Forms.BindablePropertyKey AnimatingPropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly("Animating", typeof(bool), typeof(XamBulletGraph), false, Xamarin.Forms.BindingMode.OneWayToSource, null, null, null, null);
        /// <summary>
        /// Identifies the Animating read-only dependency property.
        /// </summary>
        /// <seealso cref="Animating"/>
        public static readonly Xamarin.Forms.BindableProperty AnimatingProperty = AnimatingPropertyKey.BindableProperty;
        /// <summary>
        /// This identifies the <see cref="BackingBrush"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="BackingBrush"/>
        public static readonly Xamarin.Forms.BindableProperty BackingBrushProperty = Xamarin.Forms.BindableProperty.Create("BackingBrush", typeof(Brush), typeof(XamBulletGraph), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("BackingBrush");
            // The validation callback never rejects a value, because it always returns true. It
            // exists only to call MarkHasValue with the property name. It runs on each SetValue
            // before the value is stored. Every settable property below follows the same pattern,
            // so a new property added without this callback is never passed to MarkHasValue.
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="BackingInnerExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="BackingInnerExtent"/>
        public static readonly Xamarin.Forms.BindableProperty BackingInnerExtentProperty = Xamarin.Forms.BindableProperty.Create("BackingInnerExtent", typeof(double), typeof(XamBulletGraph), 0d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("BackingInnerExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="BackingOuterExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="BackingOuterExtent"/>
        public static readonly Xamarin.Forms.BindableProperty BackingOuterExtentProperty = Xamarin.Forms.BindableProperty.Create("BackingOuterExtent", typeof(double), typeof(XamBulletGraph), 1d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("BackingOuterExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="BackingOutline"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="BackingOutline"/>
        public static readonly Xamarin.Forms.BindableProperty BackingOutlineProperty = Xamarin.Forms.BindableProperty.Create("BackingOutline", typeof(Brush), typeof(XamBulletGraph), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("BackingOutline");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="BackingStrokeThickness"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="BackingStrokeThickness"/>
        public static readonly Xamarin.Forms.BindableProperty BackingStrokeThicknessProperty = Xamarin.Forms.BindableProperty.Create("BackingStrokeThickness", typeof(double), typeof(XamBulletGraph), 2d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("BackingStrokeThickness");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="FontAttributes"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="FontAttributes"/>
        public static readonly Xamarin.Forms.BindableProperty FontAttributesProperty = Xamarin.Forms.BindableProperty.Create("FontAttributes", typeof(Xamarin.Forms.FontAttributes), typeof(XamBulletGraph), Xamarin.Forms.FontAttributes.None, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("FontAttributes");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="FontBrush"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="FontBrush"/>
        public static readonly Xamarin.Forms.BindableProperty FontBrushProperty = Xamarin.Forms.BindableProperty.Create("FontBrush", typeof(Brush), typeof(XamBulletGraph), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("FontBrush");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="FontFamily"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="FontFamily"/>
        public static readonly Xamarin.Forms.BindableProperty FontFamilyProperty = Xamarin.Forms.BindableProperty.Create("FontFamily", typeof(string), typeof(XamBulletGraph), "Verdana", Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("FontFamily");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="FontSize"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="FontSize"/>
        public static readonly Xamarin.Forms.BindableProperty FontSizeProperty = Xamarin.Forms.BindableProperty.Create("FontSize", typeof(double), typeof(XamBulletGraph), 11d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("FontSize");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="Interval"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="Interval"/>
        public static readonly Xamarin.Forms.BindableProperty IntervalProperty = Xamarin.Forms.BindableProperty.Create("Interval", typeof(double), typeof(XamBulletGraph), double.NaN, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("Interval");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="IsScaleInverted"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="IsScaleInverted"/>
        public static readonly Xamarin.Forms.BindableProperty IsScaleInvertedProperty = Xamarin.Forms.BindableProperty.Create("IsScaleInverted", typeof(bool), typeof(XamBulletGraph), false, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("IsScaleInverted");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="LabelExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="LabelExtent"/>
        public static readonly Xamarin.Forms.BindableProperty LabelExtentProperty = Xamarin.Forms.BindableProperty.Create("LabelExtent", typeof(double), typeof(XamBulletGraph), 0d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("LabelExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="LabelInterval"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="LabelInterval"/>
        public static readonly Xamarin.Forms.BindableProperty LabelIntervalProperty = Xamarin.Forms.BindableProperty.Create("LabelInterval", typeof(double), typeof(XamBulletGraph), double.NaN, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("LabelInterval");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="LabelsPostInitial"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="LabelsPostInitial"/>
        public static readonly Xamarin.Forms.BindableProperty LabelsPostInitialProperty = Xamarin.Forms.BindableProperty.Create("LabelsPostInitial", typeof(double), typeof(XamBulletGraph), 0d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("LabelsPostInitial");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="LabelsPreTerminal"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="LabelsPreTerminal"/>
        public static readonly Xamarin.Forms.BindableProperty LabelsPreTerminalProperty = Xamarin.Forms.BindableProperty.Create("LabelsPreTerminal", typeof(double), typeof(XamBulletGraph), 0d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("LabelsPreTerminal");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="MaximumValue"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="MaximumValue"/>
        public static readonly Xamarin.Forms.BindableProperty MaximumValueProperty = Xamarin.Forms.BindableProperty.Create("MaximumValue", typeof(double), typeof(XamBulletGraph), 100d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("MaximumValue");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="MinimumValue"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="MinimumValue"/>
        public static readonly Xamarin.Forms.BindableProperty MinimumValueProperty = Xamarin.Forms.BindableProperty.Create("MinimumValue", typeof(double), typeof(XamBulletGraph), 0d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("MinimumValue");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="MinorTickBrush"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="MinorTickBrush"/>
        public static readonly Xamarin.Forms.BindableProperty MinorTickBrushProperty = Xamarin.Forms.BindableProperty.Create("MinorTickBrush", typeof(Brush), typeof(XamBulletGraph), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("MinorTickBrush");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="MinorTickCount"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="MinorTickCount"/>
        public static readonly Xamarin.Forms.BindableProperty MinorTickCountProperty = Xamarin.Forms.BindableProperty.Create("MinorTickCount", typeof(double), typeof(XamBulletGraph), 3d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("MinorTickCount");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="MinorTickEndExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="MinorTickEndExtent"/>
        public static readonly Xamarin.Forms.BindableProperty MinorTickEndExtentProperty = Xamarin.Forms.BindableProperty.Create("MinorTickEndExtent", typeof(double), typeof(XamBulletGraph), 0.2, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("MinorTickEndExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="MinorTickStartExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="MinorTickStartExtent"/>
        public static readonly Xamarin.Forms.BindableProperty MinorTickStartExtentProperty = Xamarin.Forms.BindableProperty.Create("MinorTickStartExtent", typeof(double), typeof(XamBulletGraph), 0.1, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("MinorTickStartExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="MinorTickStrokeThickness"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="MinorTickStrokeThickness"/>
        public static readonly Xamarin.Forms.BindableProperty MinorTickStrokeThicknessProperty = Xamarin.Forms.BindableProperty.Create("MinorTickStrokeThickness", typeof(double), typeof(XamBulletGraph), 1d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("MinorTickStrokeThickness");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="Orientation"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="Orientation"/>
        public static readonly Xamarin.Forms.BindableProperty OrientationProperty = Xamarin.Forms.BindableProperty.Create("Orientation", typeof(LinearScaleOrientation), typeof(XamBulletGraph), LinearScaleOrientation.Horizontal, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("Orientation");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="PixelScalingRatio"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="PixelScalingRatio"/>
        public static readonly Xamarin.Forms.BindableProperty PixelScalingRatioProperty = Xamarin.Forms.BindableProperty.Create("PixelScalingRatio", typeof(double), typeof(XamBulletGraph), double.NaN, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("PixelScalingRatio");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="RangeBrushes"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="RangeBrushes"/>
        public static readonly Xamarin.Forms.BindableProperty RangeBrushesProperty = Xamarin.Forms.BindableProperty.Create("RangeBrushes", typeof(BrushCollection), typeof(XamBulletGraph), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("RangeBrushes");
            return true;
        }, null, null, null, (o) => {
            // A default value creator runs per instance, the first time this property is read on
            // that graph. Each graph therefore gets its own BrushCollection. Putting one object in
            // the plain default-value argument would share it across all graphs, so changing it on
            // one graph would change every graph.
            return ((XamBulletGraph)o).CreateDefaultRangeBrushes();
        });
        /// <summary>
        /// This identifies the <see cref="RangeInnerExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="RangeInnerExtent"/>
        public static readonly Xamarin.Forms.BindableProperty RangeInnerExtentProperty = Xamarin.Forms.BindableProperty.Create("RangeInnerExtent", typeof(double), typeof(XamBulletGraph), 0.2, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("RangeInnerExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="RangeOuterExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="RangeOuterExtent"/>
        public static readonly Xamarin.Forms.BindableProperty RangeOuterExtentProperty = Xamarin.Forms.BindableProperty.Create("RangeOuterExtent", typeof(double), typeof(XamBulletGraph), 0.95, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("RangeOuterExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="RangeOutlines"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="RangeOutlines"/>
        public static readonly Xamarin.Forms.BindableProperty RangeOutlinesProperty = Xamarin.Forms.BindableProperty.Create("RangeOutlines", typeof(BrushCollection), typeof(XamBulletGraph), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("RangeOutlines");
            return true;
        }, null, null, null, (o) => {
            // Per-instance default, as with RangeBrushes. Each graph gets its own outline
            // collection from CreateDefaultRangeOutlines.
            return ((XamBulletGraph)o).CreateDefaultRangeOutlines();
        });
        /// <summary>
        /// This identifies the <see cref="Ranges"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="Ranges"/>
        public static readonly Xamarin.Forms.BindableProperty RangesProperty = Xamarin.Forms.BindableProperty.Create("Ranges", typeof(LinearGraphRangeCollection), typeof(XamBulletGraph), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("Ranges");
            return true;
        }, null, null, null, (o) => {
            // Each graph gets a fresh, empty range collection. A shared static instance would let
            // ranges added to one graph appear on every other.
            return new LinearGraphRangeCollection();
        });
        /// <summary>
        /// This identifies the <see cref="ScaleBackgroundBrush"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="ScaleBackgroundBrush"/>
        public static readonly Xamarin.Forms.BindableProperty ScaleBackgroundBrushProperty = Xamarin.Forms.BindableProperty.Create("ScaleBackgroundBrush", typeof(Brush), typeof(XamBulletGraph), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("ScaleBackgroundBrush");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="ScaleBackgroundOutline"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="ScaleBackgroundOutline"/>
        public static readonly Xamarin.Forms.BindableProperty ScaleBackgroundOutlineProperty = Xamarin.Forms.BindableProperty.Create("ScaleBackgroundOutline", typeof(Brush), typeof(XamBulletGraph), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("ScaleBackgroundOutline");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="ScaleBackgroundThickness"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="ScaleBackgroundThickness"/>
        public static readonly Xamarin.Forms.BindableProperty ScaleBackgroundThicknessProperty = Xamarin.Forms.BindableProperty.Create("ScaleBackgroundThickness", typeof(double), typeof(XamBulletGraph), 1d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("ScaleBackgroundThickness");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="ScaleEndExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="ScaleEndExtent"/>
        public static readonly Xamarin.Forms.BindableProperty ScaleEndExtentProperty = Xamarin.Forms.BindableProperty.Create("ScaleEndExtent", typeof(double), typeof(XamBulletGraph), 0.95, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("ScaleEndExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="ScaleStartExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="ScaleStartExtent"/>
        public static readonly Xamarin.Forms.BindableProperty ScaleStartExtentProperty = Xamarin.Forms.BindableProperty.Create("ScaleStartExtent", typeof(double), typeof(XamBulletGraph), 0.05, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("ScaleStartExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="TargetValue"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="TargetValue"/>
        public static readonly Xamarin.Forms.BindableProperty TargetValueProperty = Xamarin.Forms.BindableProperty.Create("TargetValue", typeof(double), typeof(XamBulletGraph), double.NaN, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("TargetValue");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="TargetValueBreadth"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="TargetValueBreadth"/>
        public static readonly Xamarin.Forms.BindableProperty TargetValueBreadthProperty = Xamarin.Forms.BindableProperty.Create("TargetValueBreadth", typeof(double), typeof(XamBulletGraph), 3d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("TargetValueBreadth");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="TargetValueBrush"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="TargetValueBrush"/>
        public static readonly Xamarin.Forms.BindableProperty TargetValueBrushProperty = Xamarin.Forms.BindableProperty.Create("TargetValueBrush", typeof(Brush), typeof(XamBulletGraph), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("TargetValueBrush");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="TargetValueInnerExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="TargetValueInnerExtent"/>
        public static readonly Xamarin.Forms.BindableProperty TargetValueInnerExtentProperty = Xamarin.Forms.BindableProperty.Create("TargetValueInnerExtent", typeof(double), typeof(XamBulletGraph), 0.3, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("TargetValueInnerExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="TargetValueOuterExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="TargetValueOuterExtent"/>
        public static readonly Xamarin.Forms.BindableProperty TargetValueOuterExtentProperty = Xamarin.Forms.BindableProperty.Create("TargetValueOuterExtent", typeof(double), typeof(XamBulletGraph), 0.85, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("TargetValueOuterExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="TargetValueOutline"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="TargetValueOutline"/>
        public static readonly Xamarin.Forms.BindableProperty TargetValueOutlineProperty = Xamarin.Forms.BindableProperty.Create("TargetValueOutline", typeof(Brush), typeof(XamBulletGraph), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("TargetValueOutline");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="TargetValueStrokeThickness"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="TargetValueStrokeThickness"/>
        public static readonly Xamarin.Forms.BindableProperty TargetValueStrokeThicknessProperty = Xamarin.Forms.BindableProperty.Create("TargetValueStrokeThickness", typeof(double), typeof(XamBulletGraph), 1d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("TargetValueStrokeThickness");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="TickBrush"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="TickBrush"/>
        public static readonly Xamarin.Forms.BindableProperty TickBrushProperty = Xamarin.Forms.BindableProperty.Create("TickBrush", typeof(Brush), typeof(XamBulletGraph), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("TickBrush");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="TickEndExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="TickEndExtent"/>
        public static readonly Xamarin.Forms.BindableProperty TickEndExtentProperty = Xamarin.Forms.BindableProperty.Create("TickEndExtent", typeof(double), typeof(XamBulletGraph), 0.2, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("TickEndExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="TicksPostInitial"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="TicksPostInitial"/>
        public static readonly Xamarin.Forms.BindableProperty TicksPostInitialProperty = Xamarin.Forms.BindableProperty.Create("TicksPostInitial", typeof(double), typeof(XamBulletGraph), 0d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("TicksPostInitial");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="TicksPreTerminal"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="TicksPreTerminal"/>
        public static readonly Xamarin.Forms.BindableProperty TicksPreTerminalProperty = Xamarin.Forms.BindableProperty.Create("TicksPreTerminal", typeof(double), typeof(XamBulletGraph), 0d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("TicksPreTerminal");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="TickStartExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="TickStartExtent"/>
        public static readonly Xamarin.Forms.BindableProperty TickStartExtentProperty = Xamarin.Forms.BindableProperty.Create("TickStartExtent", typeof(double), typeof(XamBulletGraph), 0.06, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("TickStartExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="TickStrokeThickness"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="TickStrokeThickness"/>
        public static readonly Xamarin.Forms.BindableProperty TickStrokeThicknessProperty = Xamarin.Forms.BindableProperty.Create("TickStrokeThickness", typeof(double), typeof(XamBulletGraph), 2d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("TickStrokeThickness");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="TransitionDuration"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="TransitionDuration"/>
        public static readonly Xamarin.Forms.BindableProperty TransitionDurationProperty = Xamarin.Forms.BindableProperty.Create("TransitionDuration", typeof(int), typeof(XamBulletGraph), 0, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("TransitionDuration");
            return true;
        }, null, null, null, null);
        
        /// <summary>
        /// Read-only, default 0. It is set only through the internal TransitionProgress setter.
        /// </summary>
        internal static readonly Xamarin.Forms.BindablePropertyKey TransitionProgressPropertyKey = Xamarin.Forms.BindableProperty.CreateReadOnly("TransitionProgress", typeof(double), typeof(XamBulletGraph), 0d, Xamarin.Forms.BindingMode.OneWayToSource, null, null, null, null);
        /// <summary>
        /// Identifies the TransitionProgress read-only dependency property.
        /// </summary>
        /// <seealso cref="TransitionProgress"/>
        public static readonly Xamarin.Forms.BindableProperty TransitionProgressProperty = TransitionProgressPropertyKey.BindableProperty;
        /// <summary>
        /// This identifies the <see cref="Value"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="Value"/>
        public static readonly Xamarin.Forms.BindableProperty ValueProperty = Xamarin.Forms.BindableProperty.Create("Value", typeof(double), typeof(XamBulletGraph), double.NaN, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("Value");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="ValueBrush"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="ValueBrush"/>
        public static readonly Xamarin.Forms.BindableProperty ValueBrushProperty = Xamarin.Forms.BindableProperty.Create("ValueBrush", typeof(Brush), typeof(XamBulletGraph), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("ValueBrush");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="ValueInnerExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="ValueInnerExtent"/>
        public static readonly Xamarin.Forms.BindableProperty ValueInnerExtentProperty = Xamarin.Forms.BindableProperty.Create("ValueInnerExtent", typeof(double), typeof(XamBulletGraph), 0.5, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("ValueInnerExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="ValueOuterExtent"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="ValueOuterExtent"/>
        public static readonly Xamarin.Forms.BindableProperty ValueOuterExtentProperty = Xamarin.Forms.BindableProperty.Create("ValueOuterExtent", typeof(double), typeof(XamBulletGraph), 0.65, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("ValueOuterExtent");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="ValueOutline"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="ValueOutline"/>
        public static readonly Xamarin.Forms.BindableProperty ValueOutlineProperty = Xamarin.Forms.BindableProperty.Create("ValueOutline", typeof(Brush), typeof(XamBulletGraph), null, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("ValueOutline");
            return true;
        }, null, null, null, null);
        /// <summary>
        /// This identifies the <see cref="ValueStrokeThickness"/> Xamarin Forms dependency property. 
        /// </summary>
        /// <seealso cref="ValueStrokeThickness"/>
        public static readonly Xamarin.Forms.BindableProperty ValueStrokeThicknessProperty = Xamarin.Forms.BindableProperty.Create("ValueStrokeThickness", typeof(double), typeof(XamBulletGraph), 1d, Xamarin.Forms.BindingMode.OneWay, (o, v) => {
            ((XamBulletGraph)o).MarkHasValue("ValueStrokeThickness");
            return true;
        }, null, null, null, null);

        /// <summary>
        /// Builds the per-instance RangeBrushes default by converting the internal default brush
        /// list into the Xamarin.Forms collection type. The cast throws InvalidCastException if the
        /// factory returns anything other than a BrushCollection.
        /// </summary>
        internal BrushCollection CreateDefaultRangeBrushes() {
            System.Collections.Generic.IList<Infragistics.Portable.Graphics.Media.Brush> internalObj = Infragistics.Controls.Gauges.Implementation.XamBulletGraphView.GetDefaultRangeBrushes();
            return (BrushCollection)Infragistics.Portable.Runtime.ExternalObjectFactory.XfFromInternal(internalObj);
        }

        /// <summary>
        /// Same conversion as CreateDefaultRangeBrushes, applied to the internal default range
        /// outlines.
        /// </summary>
        internal BrushCollection CreateDefaultRangeOutlines() {
            System.Collections.Generic.IList<Infragistics.Portable.Graphics.Media.Brush> internalObj = Infragistics.Controls.Gauges.Implementation.XamBulletGraphView.GetDefaultRangeOutlines();
            return (BrushCollection)Infragistics.Portable.Runtime.ExternalObjectFactory.XfFromInternal(internalObj);
        }

        /// <summary>
        /// A static constructor runs once, before the first instance is created or any static
        /// member is accessed. The registrations are therefore in place before any instance's
        /// default value creators run. The BindableProperty field initializers above run before
        /// this body, but they only store lambdas, which execute later per instance.
        /// </summary>
        static XamBulletGraph() {
            // Initialize all of the external object registrations
            GaugeXfRendererExternalObjectRegistration.Init();
            // Called after the renderer registration. Both run before any instance exists.
            GaugeXFExternalObjectRegistration.Init();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XamBulletGraph"/> class.
        /// </summary>
        public XamBulletGraph()
            : base() {
            
        }

        /// <summary>
        /// Actual maximum numeric value  same as the MaximumValue.
        /// </summary>
        /// <seealso cref="MaximumValue"/>
        public double ActualMaximumValue {
            // GetValue returns object. The cast assumes the stored value is a boxed double, which
            // the double default and the key-only setter keep true.
            get {
                return (double)GetValue(ActualMaximumValueProperty);
            }
            internal set {
                // A read-only property must be set through its key. Calling SetValue with
                // ActualMaximumValueProperty instead throws InvalidOperationException.
                SetValue(ActualMaximumValuePropertyKey, value);
            }
        }

        /// <summary>
        /// Actual minimum numeric value  same as the MinimumValue.
        /// </summary>
        /// <seealso cref="MinimumValue"/>
        public double ActualMinimumValue {
            get {
                return (double)GetValue(ActualMinimumValueProperty);
            }
            internal set {
                SetValue(ActualMinimumValuePropertyKey, value);
            }
        }

        /// <summary>
        /// Actual ratio of the scale value to a pixel size.
        /// </summary>
        public double ActualPixelScalingRatio {
            get {
                return (double)GetValue(ActualPixelScalingRatioProperty);
            }
            internal set {
                SetValue(ActualPixelScalingRatioPropertyKey, value);
            }
        }

        /// <summary>
        /// Represents whether the widget is currently animating.
        /// </summary>
        public bool Animating {
            get {
                return (bool)GetValue(AnimatingProperty);
            }
            internal set {
                SetValue(AnimatingPropertyKey, value);
            }
        }

        /// <summary>
        /// Gets or sets the brush used to paint the background of the background region.
        /// </summary>
        public Infragistics.XamarinForms.Brush BackingBrush {
            get {
                return (Infragistics.XamarinForms.Brush)GetValue(BackingBrushProperty);
            }
            set {
                SetValue(BackingBrushProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that represents the inner extent of the background region.
        /// </summary>
        public double BackingInnerExtent {
            get {
                return (double)GetValue(BackingInnerExtentProperty);
            }
            set {
                SetValue(BackingInnerExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that represents the outer extent of the background region.
        /// </summary>
        public double BackingOuterExtent {
            get {
                return (double)GetValue(BackingOuterExtentProperty);
            }
            set {
                SetValue(BackingOuterExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the brush used to define the outline of the background region.
        /// </summary>
        public Infragistics.XamarinForms.Brush BackingOutline {
            get {
                return (Infragistics.XamarinForms.Brush)GetValue(BackingOutlineProperty);
            }
            set {
                SetValue(BackingOutlineProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the thickness of the outline of the backing region.
        /// </summary>
        public double BackingStrokeThickness {
            get {
                return (double)GetValue(BackingStrokeThicknessProperty);
            }
            set {
                SetValue(BackingStrokeThicknessProperty, value);
            }
        }

        /// <summary>
        /// Plain field storage with no change notification. Setting it does not touch the bindable
        /// properties.
        /// </summary>
        internal object ConcreteObject {
            get {
                return this._concreteObject;
            }
            set {
                this._concreteObject = value;
            }
        }

        /// <summary>
        /// Gets or sets the font attributes.
        /// </summary>
        public Xamarin.Forms.FontAttributes FontAttributes {
            get {
                return (Xamarin.Forms.FontAttributes)GetValue(FontAttributesProperty);
            }
            set {
                SetValue(FontAttributesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the brush for the labels defined in <see cref="XamBulletGraph"/>.
        /// </summary>
        public Infragistics.XamarinForms.Brush FontBrush {
            get {
                return (Infragistics.XamarinForms.Brush)GetValue(FontBrushProperty);
            }
            set {
                SetValue(FontBrushProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the font family.
        /// </summary>
        public string FontFamily {
            // Defaults to the family name "Verdana". The value is passed on as a string, with no
            // check here that the font exists.
            get {
                return (string)GetValue(FontFamilyProperty);
            }
            set {
                SetValue(FontFamilyProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the font size in points for the <see cref="XamBulletGraph"/> labels.
        /// </summary>
        [Xamarin.Forms.TypeConverter(typeof(Xamarin.Forms.FontSizeConverter))]
        public double FontSize {
            // The FontSizeConverter attribute on this property lets XAML give a named size, such
            // as Small or Large, as well as a number. Code assigning the property directly must
            // pass a number. The default is 11.
            get {
                return (double)GetValue(FontSizeProperty);
            }
            set {
                SetValue(FontSizeProperty, value);
            }
        }

        /// <summary>
        /// Read-only to callers. It changes only through InitializeImplementation, which also moves
        /// the label-event forwarders.
        /// </summary>
        internal IXamBulletGraphImplementation Implementation {
            get {
                return _implementation;
            }
        }

        /// <summary>
        /// Gets or sets a value specifying the distance between adjacent major ticks.
        /// </summary>
        public double Interval {
            // Defaults to NaN, not a number. Comparisons against NaN are always false, so code
            // reading Interval must test with double.IsNaN rather than with == or <.
            get {
                return (double)GetValue(IntervalProperty);
            }
            set {
                SetValue(IntervalProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value specifying whether the scale is inverted.
        /// </summary>
        public bool IsScaleInverted {
            get {
                return (bool)GetValue(IsScaleInvertedProperty);
            }
            set {
                SetValue(IsScaleInvertedProperty, value);
            }
        }

        /// <summary>
        /// Explicit interface implementation, so it is visible only through an
        /// IXFWidgetExternalObject reference. It resolves ConcreteObject through
        /// WidgetUtilities.FromExternalObject.
        /// </summary>
        object Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject {
            get {
                return Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(this.ConcreteObject);
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies the percentage extent for each label.
        /// </summary>
        public double LabelExtent {
            get {
                return (double)GetValue(LabelExtentProperty);
            }
            set {
                SetValue(LabelExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value specifying the value for each label.
        /// </summary>
        public double LabelInterval {
            // Also defaults to NaN, so the double.IsNaN rule for Interval applies here too.
            get {
                return (double)GetValue(LabelIntervalProperty);
            }
            set {
                SetValue(LabelIntervalProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value specifying the gap between the initial label and the start of the <see cref="XamBulletGraph"/> scale.
        /// </summary>
        public double LabelsPostInitial {
            get {
                return (double)GetValue(LabelsPostInitialProperty);
            }
            set {
                SetValue(LabelsPostInitialProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value specifying the gap between the final label and the end of the <see cref="XamBulletGraph"/> scale.
        /// </summary>
        public double LabelsPreTerminal {
            get {
                return (double)GetValue(LabelsPreTerminalProperty);
            }
            set {
                SetValue(LabelsPreTerminalProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the maximum numeric value of the scale.
        /// </summary>
        public double MaximumValue {
            get {
                return (double)GetValue(MaximumValueProperty);
            }
            set {
                SetValue(MaximumValueProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the minimum numeric value of the scale.
        /// </summary>
        public double MinimumValue {
            get {
                return (double)GetValue(MinimumValueProperty);
            }
            set {
                SetValue(MinimumValueProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the brush used to make the subticks.
        /// </summary>
        public Infragistics.XamarinForms.Brush MinorTickBrush {
            get {
                return (Infragistics.XamarinForms.Brush)GetValue(MinorTickBrushProperty);
            }
            set {
                SetValue(MinorTickBrushProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the number of subticks to draw between major tick marks.
        /// </summary>
        public double MinorTickCount {
            // Registered as double, with a default of 3, even though it counts ticks. Assigning an
            // int through SetValue from code stores a boxed int, and this cast would then fail.
            get {
                return (double)GetValue(MinorTickCountProperty);
            }
            set {
                SetValue(MinorTickCountProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that represents the end of the sub tick as a percentage of the major tick.
        /// </summary>
        public double MinorTickEndExtent {
            // Default 0.2, with a start default of 0.1.
            get {
                return (double)GetValue(MinorTickEndExtentProperty);
            }
            set {
                SetValue(MinorTickEndExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that represents the start of the sub tick as a percentage of the major tick.
        /// </summary>
        public double MinorTickStartExtent {
            get {
                return (double)GetValue(MinorTickStartExtentProperty);
            }
            set {
                SetValue(MinorTickStartExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the thickness of the sub ticks.
        /// </summary>
        public double MinorTickStrokeThickness {
            get {
                return (double)GetValue(MinorTickStrokeThicknessProperty);
            }
            set {
                SetValue(MinorTickStrokeThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value specifying the orientation of the bulletgraph scale.
        /// </summary>
        public LinearScaleOrientation Orientation {
            get {
                return (LinearScaleOrientation)GetValue(OrientationProperty);
            }
            set {
                SetValue(OrientationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ratio of a pixel size to the scale value. Used to force the bullet graph to exhibit a particular pixel length between the <see cref="MinimumValue"/> and <see cref="MaximumValue"/>.
        /// </summary>
        public double PixelScalingRatio {
            get {
                // Defaults to NaN. Use double.IsNaN to tell whether a ratio has been given.
                return (double)GetValue(PixelScalingRatioProperty);
            }
            set {
                SetValue(PixelScalingRatioProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the brushes used to paint the range bars.
        /// </summary>
        public Infragistics.XamarinForms.BrushCollection RangeBrushes {
            get {
                // The first read runs CreateDefaultRangeBrushes for this graph. Assigning a new
                // collection replaces it entirely rather than merging.
                return (Infragistics.XamarinForms.BrushCollection)GetValue(RangeBrushesProperty);
            }
            set {
                SetValue(RangeBrushesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that represents the inner extent of the range bar as a percentage.
        /// </summary>
        public double RangeInnerExtent {
            // Default 0.2. The range bar's outer default is 0.95, so the inner default is the
            // smaller of the two.
            get {
                return (double)GetValue(RangeInnerExtentProperty);
            }
            set {
                SetValue(RangeInnerExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that represents the outer extent of the range bar as a percentage.
        /// </summary>
        public double RangeOuterExtent {
            get {
                return (double)GetValue(RangeOuterExtentProperty);
            }
            set {
                SetValue(RangeOuterExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the fills used to outline the range indicator.
        /// </summary>
        public Infragistics.XamarinForms.BrushCollection RangeOutlines {
            get {
                // The first read runs CreateDefaultRangeOutlines for this graph.
                return (Infragistics.XamarinForms.BrushCollection)GetValue(RangeOutlinesProperty);
            }
            set {
                SetValue(RangeOutlinesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the range collection. The ranges are superimposed over the <see cref="XamBulletGraph"/> in the order that they are defined.
        /// </summary>
        [Infragistics.Portable.Runtime.JsonAPITreatAsCollection()]
        public LinearGraphRangeCollection Ranges {
            get {
                // The first read on a graph creates its own empty collection through the default
                // value creator. Assigning null through this setter stores null, and later reads
                // return null instead of a fresh collection.
                return (LinearGraphRangeCollection)GetValue(RangesProperty);
            }
            set {
                SetValue(RangesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the brush used to paint the background of the range bar.
        /// </summary>
        public Infragistics.XamarinForms.Brush ScaleBackgroundBrush {
            get {
                return (Infragistics.XamarinForms.Brush)GetValue(ScaleBackgroundBrushProperty);
            }
            set {
                SetValue(ScaleBackgroundBrushProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the brush used to paint the outline of the range bar.
        /// </summary>
        public Infragistics.XamarinForms.Brush ScaleBackgroundOutline {
            get {
                return (Infragistics.XamarinForms.Brush)GetValue(ScaleBackgroundOutlineProperty);
            }
            set {
                SetValue(ScaleBackgroundOutlineProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the thickness of the range bar outline.
        /// </summary>
        public double ScaleBackgroundThickness {
            get {
                return (double)GetValue(ScaleBackgroundThicknessProperty);
            }
            set {
                SetValue(ScaleBackgroundThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies the end of the area to which the ranges are constrained. The end of the range region is expressed as a value between 0 and 1.0, representing the percentage from the left or the top of the <see cref="XamBulletGraph"/> region.
        /// </summary>
        public double ScaleEndExtent {
            // With the defaults ScaleStartExtent 0.05 and ScaleEndExtent 0.95 on a 400-pixel
            // horizontal graph, the scale runs from 20 to 380 pixels, a length of 360.
            get {
                return (double)GetValue(ScaleEndExtentProperty);
            }
            set {
                SetValue(ScaleEndExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that specifies the start of the area to which the range is constrained. The start of the range region is expressed as a value between 0 and 1.0, representing the percentage from the left or the top of the BulletGraph region.
        /// </summary>
        public double ScaleStartExtent {
            get {
                return (double)GetValue(ScaleStartExtentProperty);
            }
            set {
                SetValue(ScaleStartExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the target value.
        /// </summary>
        public double TargetValue {
            get {
                // Defaults to NaN, so a graph with no target set holds NaN here. Test it with
                // double.IsNaN, because NaN == NaN is false.
                return (double)GetValue(TargetValueProperty);
            }
            set {
                SetValue(TargetValueProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value specifying the breadth of the target value indicator.
        /// </summary>
        public double TargetValueBreadth {
            get {
                return (double)GetValue(TargetValueBreadthProperty);
            }
            set {
                SetValue(TargetValueBreadthProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the brush used to paint the target value indicator.
        /// </summary>
        public Infragistics.XamarinForms.Brush TargetValueBrush {
            get {
                return (Infragistics.XamarinForms.Brush)GetValue(TargetValueBrushProperty);
            }
            set {
                SetValue(TargetValueBrushProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that represents the inner extent of the target value indicator.
        /// </summary>
        public double TargetValueInnerExtent {
            // Default 0.3. The outer default is 0.85, so by default the target marker reaches past
            // both ends of the value band from 0.5 to 0.65.
            get {
                return (double)GetValue(TargetValueInnerExtentProperty);
            }
            set {
                SetValue(TargetValueInnerExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that represents the outer extent of the target value indicator.
        /// </summary>
        public double TargetValueOuterExtent {
            get {
                return (double)GetValue(TargetValueOuterExtentProperty);
            }
            set {
                SetValue(TargetValueOuterExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the brush used to paint the outline of the target value.
        /// </summary>
        public Infragistics.XamarinForms.Brush TargetValueOutline {
            get {
                return (Infragistics.XamarinForms.Brush)GetValue(TargetValueOutlineProperty);
            }
            set {
                SetValue(TargetValueOutlineProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value specifying the outline thickness of the target value indicator.
        /// </summary>
        public double TargetValueStrokeThickness {
            get {
                return (double)GetValue(TargetValueStrokeThicknessProperty);
            }
            set {
                SetValue(TargetValueStrokeThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the brush used to make the ticks.
        /// </summary>
        public Infragistics.XamarinForms.Brush TickBrush {
            get {
                return (Infragistics.XamarinForms.Brush)GetValue(TickBrushProperty);
            }
            set {
                SetValue(TickBrushProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that represents the endpoint of the tick.
        /// </summary>
        public double TickEndExtent {
            get {
                return (double)GetValue(TickEndExtentProperty);
            }
            set {
                SetValue(TickEndExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value specifying the gap between the initial tick and the start of the <see cref="XamBulletGraph"/> scale.
        /// </summary>
        public double TicksPostInitial {
            get {
                return (double)GetValue(TicksPostInitialProperty);
            }
            set {
                SetValue(TicksPostInitialProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value specifying the gap between the final tick and the end of the <see cref="XamBulletGraph"/> scale.
        /// </summary>
        public double TicksPreTerminal {
            get {
                return (double)GetValue(TicksPreTerminalProperty);
            }
            set {
                SetValue(TicksPreTerminalProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that represents the start of the tick.
        /// </summary>
        public double TickStartExtent {
            // Default 0.06. The matching end extent defaults to 0.2.
            get {
                return (double)GetValue(TickStartExtentProperty);
            }
            set {
                SetValue(TickStartExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the thickness of ticks drawn on the <see cref="XamBulletGraph"/> scale.
        /// </summary>
        public double TickStrokeThickness {
            get {
                return (double)GetValue(TickStrokeThicknessProperty);
            }
            set {
                SetValue(TickStrokeThicknessProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the transition duration of the widget in milliseconds. When the transition duration is positive, the widget visualization will animate between states when the internal state elements are modified.
        /// </summary>
        public int TransitionDuration {
            // Measured in milliseconds. At the default of 0, TransitionProgress stays at 0.
            get {
                // The unboxing cast must match the registered type exactly. This property is
                // registered as int with an int default of 0, so casting to double here would
                // throw InvalidCastException.
                return (int)GetValue(TransitionDurationProperty);
            }
            set {
                SetValue(TransitionDurationProperty, value);
            }
        }

        /// <summary>
        /// Indicates the intermediate transition progress when the widget is animating between states when the <see cref="TransitionDuration"/> is non-zero. Otherwise, the value will remain constant at 0.
        /// </summary>
        public double TransitionProgress {
            // Only the internal setter, using the key, can change this.
            get {
                return (double)GetValue(TransitionProgressProperty);
            }
            internal set {
                SetValue(TransitionProgressPropertyKey, value);
            }
        }

        /// <summary>
        /// Gets or sets the value to display.
        /// </summary>
        public double Value {
            get {
                // Defaults to NaN, like TargetValue. Equality tests against it are always false.
                return (double)GetValue(ValueProperty);
            }
            set {
                SetValue(ValueProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the brush used to paint the value.
        /// </summary>
        public Infragistics.XamarinForms.Brush ValueBrush {
            get {
                return (Infragistics.XamarinForms.Brush)GetValue(ValueBrushProperty);
            }
            set {
                SetValue(ValueBrushProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that represents the inner extent of the value band.
        /// </summary>
        public double ValueInnerExtent {
            // Default 0.5. The outer default is 0.65, so by default the value band lies inside the
            // range band from 0.2 to 0.95.
            get {
                return (double)GetValue(ValueInnerExtentProperty);
            }
            set {
                SetValue(ValueInnerExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that represents the outer extent of the value band.
        /// </summary>
        public double ValueOuterExtent {
            get {
                return (double)GetValue(ValueOuterExtentProperty);
            }
            set {
                SetValue(ValueOuterExtentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the brush used to paint the outline of the value.
        /// </summary>
        public Infragistics.XamarinForms.Brush ValueOutline {
            get {
                return (Infragistics.XamarinForms.Brush)GetValue(ValueOutlineProperty);
            }
            set {
                SetValue(ValueOutlineProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the thickness of value outline.
        /// </summary>
        public double ValueStrokeThickness {
            get {
                return (double)GetValue(ValueStrokeThicknessProperty);
            }
            set {
                SetValue(ValueStrokeThicknessProperty, value);
            }
        }

        /// <summary>
        /// Returns the current visual data state of the widget in serialized form.
        /// </summary>
        public string ExportSerializedVisualData() {
            // Before an implementation has been supplied, this returns null instead of throwing.
            if ((this.Implementation != null)) {
                return this.Implementation.ExportSerializedVisualData();
            }
            return default(string);
        }

        /// <summary>
        /// Exports the visual data for the widget.
        /// </summary>
        /// <returns>The visual data of the widget.</returns>
        public Infragistics.Controls.Gauges.VisualData.BulletGraphVisualData ExportVisualData() {
            // Without an implementation, this returns the type's default value, which is null when
            // BulletGraphVisualData is a class.
            if ((this.Implementation != null)) {
                return this.Implementation.ExportVisualData();
            }
            return default(Infragistics.Controls.Gauges.VisualData.BulletGraphVisualData);
        }

        /// <summary>
        /// Redraws the control.
        /// </summary>
        public void Flush() {
            // Does nothing until an implementation has been supplied.
            if ((this.Implementation != null)) {
                this.Implementation.Flush();
            }
        }

        /// <summary>
        /// Gets the scale value for a given pixel point.
        /// </summary>
        /// <param name="point">The pixel point in local coordinates relative to the bounds of the control.</param>
        public double GetValueForPoint(Xamarin.Forms.Point point) {
            // Without an implementation, this returns 0. That cannot be told apart from a real
            // result of 0, which is the default minimum of the scale, so callers that care should
            // check the control is ready first.
            if ((this.Implementation != null)) {
                return this.Implementation.GetValueForPoint(point);
            }
            return default(double);
        }

        /// <summary>
        /// Initializes the gauges library. This should be called once at the root of an application.
        /// </summary>
        public static void Init() {
        }

        /// <summary>
        /// Moves the label-event wiring from the old implementation to the new one. The rule kept
        /// here and in the AlignLabel and FormatLabel accessors: the current implementation carries
        /// exactly one OnAlignLabel subscription while _alignLabel is non-null and none while it is
        /// null, and the same for OnFormatLabel and _formatLabel. Passing the same implementation
        /// again removes and re-adds the forwarder, so it still ends with one subscription. Passing
        /// null detaches everything and leaves the public methods below returning defaults. An
        /// override must call this base method or the rule breaks.
        /// </summary>
        internal virtual void InitializeImplementation(IXamBulletGraphImplementation newImpl) {
            // This must be read before _implementation is assigned below, because the
            // Implementation getter returns that field.
            var oldImpl = this.Implementation;
            // move the label event handlers to the new implementation
            if ((oldImpl != null)) {
                // A forwarder is detached only if this control has subscribers, since only then
                // was one attached. Removing a delegate that was never added is harmless, but this
                // check keeps the attach and detach sides symmetric.
                if ((this._alignLabel != null)) {
                    oldImpl.AlignLabel -= OnAlignLabel;
                }
                if ((this._formatLabel != null)) {
                    oldImpl.FormatLabel -= OnFormatLabel;
                }
            }
            // Attaching only when handlers exist matches the add accessors. Subscribers that
            // arrived while no implementation existed were stored in _alignLabel and _formatLabel
            // and get connected here.
            if ((newImpl != null)) {
                if ((this._alignLabel != null)) {
                    newImpl.AlignLabel += OnAlignLabel;
                }
                if ((this._formatLabel != null)) {
                    newImpl.FormatLabel += OnFormatLabel;
                }
            }
            // Assigned last, so the old implementation has already lost its forwarders before the
            // new one becomes visible through Implementation.
            this._implementation = newImpl;
        }

        /// <summary>
        /// Forwarder attached to the implementation's AlignLabel. It re-raises the event with this
        /// graph as sender, so subscribers see the control rather than the implementation object.
        /// </summary>
        void OnAlignLabel(object sender, AlignLinearGraphLabelEventArgs args) {
            // The field is copied to a local before the null test, so a handler removed between
            // the test and the call cannot turn the call into a null dereference.
            var handlers = _alignLabel; if (handlers != null) { handlers(this, args); };
        }

        /// <summary>
        /// Null means no subscribers. Its null or non-null state decides whether OnAlignLabel is
        /// attached to the implementation.
        /// </summary>
        private AlignLinearGraphLabelHandler _alignLabel;

        /// <summary>
        /// Raised to determine the actual position of a tick label.
        /// </summary>
        public event AlignLinearGraphLabelHandler AlignLabel {
            // Adding a handler combines it into _alignLabel. OnAlignLabel is attached to the
            // implementation only on the transition from no handlers to some. For example, three
            // subscribers give one OnAlignLabel on the implementation, and each raise calls all
            // three through the multicast delegate.
            add {
                // The value before combining is kept, because the first-handler test below
                // compares old against new.
                var oldHandlers = _alignLabel;
                // Adding null leaves _alignLabel unchanged, so if it was null, nothing is
                // attached.
                _alignLabel += value;
                var hasImplementation = (this.Implementation != null);
                // wire up the event in the implementation when we add our first handler
                if ((hasImplementation && (_alignLabel != null) && (oldHandlers == null))) {
                    this.Implementation.AlignLabel += OnAlignLabel;
                }
            }
            // Removing a handler detaches OnAlignLabel from the implementation only when the last
            // handler goes, that is, when the delegate moves from non-null to null.
            remove {
                var oldHandlers = _alignLabel;
                // Delegate removal drops the last matching occurrence only. A handler added twice
                // must be removed twice before the forwarder is detached. Removing a handler that
                // was never added leaves the delegate as it was.
                _alignLabel -= value;
                var hasImplementation = (this.Implementation != null);
                // unwire the event in the implementation when we remove our only handler
                if ((hasImplementation && (_alignLabel == null) && (oldHandlers != null))) {
                    this.Implementation.AlignLabel -= OnAlignLabel;
                }
            }
        }

        /// <summary>
        /// Forwarder for FormatLabel. Like OnAlignLabel, it substitutes this graph as sender and
        /// calls a local copy of the delegate.
        /// </summary>
        void OnFormatLabel(object sender, FormatLinearGraphLabelEventArgs args) {
            var handlers = _formatLabel; if (handlers != null) { handlers(this, args); };
        }

        /// <summary>
        /// Null means no subscribers. Its null or non-null state decides whether OnFormatLabel is
        /// attached to the implementation.
        /// </summary>
        private FormatLinearGraphLabelHandler _formatLabel;

        /// <summary>
        /// Raised before a tick label is about to be displayed to give the developer the opportunity to modify its contents.
        /// </summary>
        public event FormatLinearGraphLabelHandler FormatLabel {
            // Same wiring rule as AlignLabel: the forwarder is attached to the implementation on
            // the first handler only. Without an implementation, the handler is stored for
            // InitializeImplementation.
            add {
                var oldHandlers = _formatLabel;
                _formatLabel += value;
                var hasImplementation = (this.Implementation != null);
                // wire up the event in the implementation when we add our first handler
                if ((hasImplementation && (_formatLabel != null) && (oldHandlers == null))) {
                    this.Implementation.FormatLabel += OnFormatLabel;
                }
            }
            // The forwarder is detached only when the last FormatLabel handler is removed. A
            // handler added twice needs two removals.
            remove {
                var oldHandlers = _formatLabel;
                _formatLabel -= value;
                var hasImplementation = (this.Implementation != null);
                // unwire the event in the implementation when we remove our only handler
                if ((hasImplementation && (_formatLabel == null) && (oldHandlers != null))) {
                    this.Implementation.FormatLabel -= OnFormatLabel;
                }
            }
        }
    }
}
