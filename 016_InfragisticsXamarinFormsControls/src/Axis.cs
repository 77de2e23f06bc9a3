using System.Collections;
using System.Collections.Generic;
using Infragistics.Core;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;
using Brush = Infragistics.XamarinForms.Brush;
using Point = Xamarin.Forms.Point;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// The base class of the chart axes: their lines, labels and title, handed to the native axis by the renderer.
    /// </summary>
    public abstract class Axis : ElementBase, IXFWidgetExternalObject
    {
        private object _concreteObject;
        private IAxisImplementation _implementation;

        internal static readonly BindablePropertyKey ActualMajorStrokePropertyKey = BindableProperty.CreateReadOnly("ActualMajorStroke", typeof(Brush), typeof(Axis), null, BindingMode.OneWayToSource);
        public static readonly BindableProperty ActualMajorStrokeProperty = ActualMajorStrokePropertyKey.BindableProperty;

        internal static readonly BindablePropertyKey ActualMinorStrokePropertyKey = BindableProperty.CreateReadOnly("ActualMinorStroke", typeof(Brush), typeof(Axis), null, BindingMode.OneWayToSource);
        public static readonly BindableProperty ActualMinorStrokeProperty = ActualMinorStrokePropertyKey.BindableProperty;

        internal static readonly BindablePropertyKey ActualStrokePropertyKey = BindableProperty.CreateReadOnly("ActualStroke", typeof(Brush), typeof(Axis), null, BindingMode.OneWayToSource);
        public static readonly BindableProperty ActualStrokeProperty = ActualStrokePropertyKey.BindableProperty;

        internal static readonly BindablePropertyKey AnnotationsPropertyKey = BindableProperty.CreateReadOnly("Annotations", typeof(AxisAnnotationCollection), typeof(Axis), null, BindingMode.OneWayToSource, defaultValueCreator: o => new AxisAnnotationCollection());
        public static readonly BindableProperty AnnotationsProperty = AnnotationsPropertyKey.BindableProperty;

        public static readonly BindableProperty CrossingAxisProperty = BindableProperty.Create("CrossingAxis", typeof(Axis), typeof(Axis), null, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("CrossingAxis");
            return true;
        });

        public static readonly BindableProperty CrossingValueProperty = BindableProperty.Create("CrossingValue", typeof(object), typeof(Axis), null, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("CrossingValue");
            return true;
        });

        public static readonly BindableProperty EnhancedIntervalMinimumCharactersProperty = BindableProperty.Create("EnhancedIntervalMinimumCharacters", typeof(int), typeof(Axis), 5, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("EnhancedIntervalMinimumCharacters");
            return true;
        });

        internal static readonly BindablePropertyKey IsAngularPropertyKey = BindableProperty.CreateReadOnly("IsAngular", typeof(bool), typeof(Axis), false, BindingMode.OneWayToSource);
        public static readonly BindableProperty IsAngularProperty = IsAngularPropertyKey.BindableProperty;

        internal static readonly BindablePropertyKey IsCategoryPropertyKey = BindableProperty.CreateReadOnly("IsCategory", typeof(bool), typeof(Axis), false, BindingMode.OneWayToSource);
        public static readonly BindableProperty IsCategoryProperty = IsCategoryPropertyKey.BindableProperty;

        internal static readonly BindablePropertyKey IsCategoryDateTimePropertyKey = BindableProperty.CreateReadOnly("IsCategoryDateTime", typeof(bool), typeof(Axis), false, BindingMode.OneWayToSource);
        public static readonly BindableProperty IsCategoryDateTimeProperty = IsCategoryDateTimePropertyKey.BindableProperty;

        internal static readonly BindablePropertyKey IsContinuousPropertyKey = BindableProperty.CreateReadOnly("IsContinuous", typeof(bool), typeof(Axis), false, BindingMode.OneWayToSource);
        public static readonly BindableProperty IsContinuousProperty = IsContinuousPropertyKey.BindableProperty;

        internal static readonly BindablePropertyKey IsDateTimePropertyKey = BindableProperty.CreateReadOnly("IsDateTime", typeof(bool), typeof(Axis), false, BindingMode.OneWayToSource);
        public static readonly BindableProperty IsDateTimeProperty = IsDateTimePropertyKey.BindableProperty;

        public static readonly BindableProperty IsDisabledProperty = BindableProperty.Create("IsDisabled", typeof(bool), typeof(Axis), false, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("IsDisabled");
            return true;
        });

        public static readonly BindableProperty IsInvertedProperty = BindableProperty.Create("IsInverted", typeof(bool), typeof(Axis), false, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("IsInverted");
            return true;
        });

        internal static readonly BindablePropertyKey IsNumericPropertyKey = BindableProperty.CreateReadOnly("IsNumeric", typeof(bool), typeof(Axis), false, BindingMode.OneWayToSource);
        public static readonly BindableProperty IsNumericProperty = IsNumericPropertyKey.BindableProperty;

        internal static readonly BindablePropertyKey IsRadialPropertyKey = BindableProperty.CreateReadOnly("IsRadial", typeof(bool), typeof(Axis), false, BindingMode.OneWayToSource);
        public static readonly BindableProperty IsRadialProperty = IsRadialPropertyKey.BindableProperty;

        internal static readonly BindablePropertyKey IsSortingPropertyKey = BindableProperty.CreateReadOnly("IsSorting", typeof(bool), typeof(Axis), false, BindingMode.OneWayToSource);
        public static readonly BindableProperty IsSortingProperty = IsSortingPropertyKey.BindableProperty;

        internal static readonly BindablePropertyKey IsVerticalPropertyKey = BindableProperty.CreateReadOnly("IsVertical", typeof(bool), typeof(Axis), false, BindingMode.OneWayToSource);
        public static readonly BindableProperty IsVerticalProperty = IsVerticalPropertyKey.BindableProperty;

        public static readonly BindableProperty LabelProperty = BindableProperty.Create("Label", typeof(object), typeof(Axis), null, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("Label");
            return true;
        });

        public static readonly BindableProperty LabelAngleProperty = BindableProperty.Create("LabelAngle", typeof(double), typeof(Axis), 0.0, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelAngle");
            return true;
        });

        public static readonly BindableProperty LabelBottomMarginProperty = BindableProperty.Create("LabelBottomMargin", typeof(double), typeof(Axis), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelBottomMargin");
            return true;
        });

        public static readonly BindableProperty LabelExtentProperty = BindableProperty.Create("LabelExtent", typeof(double), typeof(Axis), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelExtent");
            return true;
        });

        public static readonly BindableProperty LabelFontAttributesProperty = BindableProperty.Create("LabelFontAttributes", typeof(FontAttributes), typeof(Axis), FontAttributes.None, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelFontAttributes");
            return true;
        });

        public static readonly BindableProperty LabelFontFamilyProperty = BindableProperty.Create("LabelFontFamily", typeof(string), typeof(Axis), null, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelFontFamily");
            return true;
        });

        public static readonly BindableProperty LabelFontSizeProperty = BindableProperty.Create("LabelFontSize", typeof(double), typeof(Axis), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelFontSize");
            return true;
        });

        public static readonly BindableProperty LabelHorizontalAlignmentProperty = BindableProperty.Create("LabelHorizontalAlignment", typeof(HorizontalAlignment), typeof(Axis), HorizontalAlignment.Center, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelHorizontalAlignment");
            return true;
        });

        public static readonly BindableProperty LabelLeftMarginProperty = BindableProperty.Create("LabelLeftMargin", typeof(double), typeof(Axis), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelLeftMargin");
            return true;
        });

        public static readonly BindableProperty LabelLocationProperty = BindableProperty.Create("LabelLocation", typeof(AxisLabelsLocation), typeof(Axis), AxisLabelsLocation.OutsideBottom, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelLocation");
            return true;
        });

        public static readonly BindableProperty LabelRightMarginProperty = BindableProperty.Create("LabelRightMargin", typeof(double), typeof(Axis), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelRightMargin");
            return true;
        });

        public static readonly BindableProperty LabelShowFirstLabelProperty = BindableProperty.Create("LabelShowFirstLabel", typeof(bool), typeof(Axis), true, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelShowFirstLabel");
            return true;
        });

        public static readonly BindableProperty LabelTextColorProperty = BindableProperty.Create("LabelTextColor", typeof(Brush), typeof(Axis), null, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelTextColor");
            return true;
        });

        public static readonly BindableProperty LabelTopMarginProperty = BindableProperty.Create("LabelTopMargin", typeof(double), typeof(Axis), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelTopMargin");
            return true;
        });

        public static readonly BindableProperty LabelVerticalAlignmentProperty = BindableProperty.Create("LabelVerticalAlignment", typeof(VerticalAlignment), typeof(Axis), VerticalAlignment.Center, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelVerticalAlignment");
            return true;
        });

        public static readonly BindableProperty LabelVisibilityProperty = BindableProperty.Create("LabelVisibility", typeof(Visibility), typeof(Axis), Visibility.Visible, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("LabelVisibility");
            return true;
        });

        public static readonly BindableProperty MajorStrokeProperty = BindableProperty.Create("MajorStroke", typeof(Brush), typeof(Axis), null, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("MajorStroke");
            return true;
        });

        public static readonly BindableProperty MajorStrokeThicknessProperty = BindableProperty.Create("MajorStrokeThickness", typeof(double), typeof(Axis), 1.0, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("MajorStrokeThickness");
            return true;
        });

        public static readonly BindableProperty MinorStrokeProperty = BindableProperty.Create("MinorStroke", typeof(Brush), typeof(Axis), null, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("MinorStroke");
            return true;
        });

        public static readonly BindableProperty MinorStrokeThicknessProperty = BindableProperty.Create("MinorStrokeThickness", typeof(double), typeof(Axis), 1.0, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("MinorStrokeThickness");
            return true;
        });

        public static readonly BindableProperty SeriesViewerProperty = BindableProperty.Create("SeriesViewer", typeof(SeriesViewer), typeof(Axis), null, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("SeriesViewer");
            return true;
        });

        public static readonly BindableProperty StripProperty = BindableProperty.Create("Strip", typeof(Brush), typeof(Axis), null, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("Strip");
            return true;
        });

        public static readonly BindableProperty StrokeProperty = BindableProperty.Create("Stroke", typeof(Brush), typeof(Axis), null, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("Stroke");
            return true;
        });

        public static readonly BindableProperty StrokeThicknessProperty = BindableProperty.Create("StrokeThickness", typeof(double), typeof(Axis), 1.0, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("StrokeThickness");
            return true;
        });

        public static readonly BindableProperty TickLengthProperty = BindableProperty.Create("TickLength", typeof(double), typeof(Axis), 5.0, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TickLength");
            return true;
        });

        public static readonly BindableProperty TickStrokeProperty = BindableProperty.Create("TickStroke", typeof(Brush), typeof(Axis), null, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TickStroke");
            return true;
        });

        public static readonly BindableProperty TickStrokeThicknessProperty = BindableProperty.Create("TickStrokeThickness", typeof(double), typeof(Axis), 1.0, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TickStrokeThickness");
            return true;
        });

        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(Axis), null, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("Title");
            return true;
        });

        public static readonly BindableProperty TitleAngleProperty = BindableProperty.Create("TitleAngle", typeof(double), typeof(Axis), 0.0, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitleAngle");
            return true;
        });

        public static readonly BindableProperty TitleBottomMarginProperty = BindableProperty.Create("TitleBottomMargin", typeof(double), typeof(Axis), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitleBottomMargin");
            return true;
        });

        public static readonly BindableProperty TitleFontAttributesProperty = BindableProperty.Create("TitleFontAttributes", typeof(FontAttributes), typeof(Axis), FontAttributes.None, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitleFontAttributes");
            return true;
        });

        public static readonly BindableProperty TitleFontFamilyProperty = BindableProperty.Create("TitleFontFamily", typeof(string), typeof(Axis), null, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitleFontFamily");
            return true;
        });

        public static readonly BindableProperty TitleFontSizeProperty = BindableProperty.Create("TitleFontSize", typeof(double), typeof(Axis), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitleFontSize");
            return true;
        });

        public static readonly BindableProperty TitleHorizontalAlignmentProperty = BindableProperty.Create("TitleHorizontalAlignment", typeof(HorizontalAlignment), typeof(Axis), HorizontalAlignment.Center, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitleHorizontalAlignment");
            return true;
        });

        public static readonly BindableProperty TitleLeftMarginProperty = BindableProperty.Create("TitleLeftMargin", typeof(double), typeof(Axis), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitleLeftMargin");
            return true;
        });

        public static readonly BindableProperty TitleLocationProperty = BindableProperty.Create("TitleLocation", typeof(AxisLabelsLocation), typeof(Axis), AxisLabelsLocation.OutsideBottom, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitleLocation");
            return true;
        });

        public static readonly BindableProperty TitlePositionProperty = BindableProperty.Create("TitlePosition", typeof(AxisTitlePosition), typeof(Axis), AxisTitlePosition.Auto, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitlePosition");
            return true;
        });

        public static readonly BindableProperty TitleRightMarginProperty = BindableProperty.Create("TitleRightMargin", typeof(double), typeof(Axis), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitleRightMargin");
            return true;
        });

        public static readonly BindableProperty TitleShowFirstLabelProperty = BindableProperty.Create("TitleShowFirstLabel", typeof(bool), typeof(Axis), true, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitleShowFirstLabel");
            return true;
        });

        public static readonly BindableProperty TitleTextColorProperty = BindableProperty.Create("TitleTextColor", typeof(Brush), typeof(Axis), null, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitleTextColor");
            return true;
        });

        public static readonly BindableProperty TitleTopMarginProperty = BindableProperty.Create("TitleTopMargin", typeof(double), typeof(Axis), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitleTopMargin");
            return true;
        });

        public static readonly BindableProperty TitleVerticalAlignmentProperty = BindableProperty.Create("TitleVerticalAlignment", typeof(VerticalAlignment), typeof(Axis), VerticalAlignment.Center, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitleVerticalAlignment");
            return true;
        });

        public static readonly BindableProperty TitleVisibilityProperty = BindableProperty.Create("TitleVisibility", typeof(Visibility), typeof(Axis), Visibility.Visible, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("TitleVisibility");
            return true;
        });

        public static readonly BindableProperty UseEnhancedIntervalManagementProperty = BindableProperty.Create("UseEnhancedIntervalManagement", typeof(bool), typeof(Axis), false, BindingMode.OneWay, (o, v) =>
        {
            ((Axis)o).MarkHasValue("UseEnhancedIntervalManagement");
            return true;
        });

        static Axis()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
            DataChartXFExternalObjectRegistration.Init();
        }

        protected internal Axis()
        {
        }

        /// <summary>
        /// The native object the renderer's mediator created for this element (set by the mediator).
        /// </summary>
        internal object ConcreteObject
        {
            get { return this._concreteObject; }
            set { this._concreteObject = value; }
        }

        /// <summary>
        /// The mediator that stands for the native object; null until the element is rendered.
        /// </summary>
        internal IAxisImplementation Implementation
        {
            get { return this._implementation; }
        }

        object IXFWidgetExternalObject.XFInternalObject
        {
            get
            {
                // Asking for the native object makes it, with the mediator that keeps it in step.
                if (this.ConcreteObject == null)
                {
                    this.CreateXfMediator();
                }
                return WidgetUtilities.FromExternalObject(this.ConcreteObject);
            }
        }

        /// <summary>
        /// Makes the native object for this element and binds a mediator to it; the mediator sets ConcreteObject.
        /// </summary>
        private void CreateXfMediator()
        {
            if (this.ConcreteObject == null)
            {
                object nativeInstance = ExternalObjectFactory.NativeFromXf(this, null);
                IXFMediator mediator = ExternalObjectFactory.CreateXfMediator(nativeInstance);
                if (mediator != null)
                {
                    mediator.SetSource(this);
                }
            }
        }

        internal virtual void InitializeImplementation(IAxisImplementation newImpl)
        {
            this._implementation = newImpl;
        }

        public Brush ActualMajorStroke
        {
            get { return (Brush)GetValue(ActualMajorStrokeProperty); }
            internal set { SetValue(ActualMajorStrokePropertyKey, value); }
        }

        public Brush ActualMinorStroke
        {
            get { return (Brush)GetValue(ActualMinorStrokeProperty); }
            internal set { SetValue(ActualMinorStrokePropertyKey, value); }
        }

        public Brush ActualStroke
        {
            get { return (Brush)GetValue(ActualStrokeProperty); }
            internal set { SetValue(ActualStrokePropertyKey, value); }
        }

        public AxisAnnotationCollection Annotations
        {
            get { return (AxisAnnotationCollection)GetValue(AnnotationsProperty); }
            internal set { SetValue(AnnotationsPropertyKey, value); }
        }

        public Axis CrossingAxis
        {
            get { return (Axis)GetValue(CrossingAxisProperty); }
            set { SetValue(CrossingAxisProperty, value); }
        }

        public object CrossingValue
        {
            get { return (object)GetValue(CrossingValueProperty); }
            set { SetValue(CrossingValueProperty, value); }
        }

        public int EnhancedIntervalMinimumCharacters
        {
            get { return (int)GetValue(EnhancedIntervalMinimumCharactersProperty); }
            set { SetValue(EnhancedIntervalMinimumCharactersProperty, value); }
        }

        public bool IsAngular
        {
            get { return (bool)GetValue(IsAngularProperty); }
            internal set { SetValue(IsAngularPropertyKey, value); }
        }

        public bool IsCategory
        {
            get { return (bool)GetValue(IsCategoryProperty); }
            internal set { SetValue(IsCategoryPropertyKey, value); }
        }

        public bool IsCategoryDateTime
        {
            get { return (bool)GetValue(IsCategoryDateTimeProperty); }
            internal set { SetValue(IsCategoryDateTimePropertyKey, value); }
        }

        public bool IsContinuous
        {
            get { return (bool)GetValue(IsContinuousProperty); }
            internal set { SetValue(IsContinuousPropertyKey, value); }
        }

        public bool IsDateTime
        {
            get { return (bool)GetValue(IsDateTimeProperty); }
            internal set { SetValue(IsDateTimePropertyKey, value); }
        }

        public bool IsDisabled
        {
            get { return (bool)GetValue(IsDisabledProperty); }
            set { SetValue(IsDisabledProperty, value); }
        }

        public bool IsInverted
        {
            get { return (bool)GetValue(IsInvertedProperty); }
            set { SetValue(IsInvertedProperty, value); }
        }

        public bool IsNumeric
        {
            get { return (bool)GetValue(IsNumericProperty); }
            internal set { SetValue(IsNumericPropertyKey, value); }
        }

        public bool IsRadial
        {
            get { return (bool)GetValue(IsRadialProperty); }
            internal set { SetValue(IsRadialPropertyKey, value); }
        }

        public bool IsSorting
        {
            get { return (bool)GetValue(IsSortingProperty); }
            internal set { SetValue(IsSortingPropertyKey, value); }
        }

        public bool IsVertical
        {
            get { return (bool)GetValue(IsVerticalProperty); }
            internal set { SetValue(IsVerticalPropertyKey, value); }
        }

        public object Label
        {
            get { return (object)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public double LabelAngle
        {
            get { return (double)GetValue(LabelAngleProperty); }
            set { SetValue(LabelAngleProperty, value); }
        }

        public double LabelBottomMargin
        {
            get { return (double)GetValue(LabelBottomMarginProperty); }
            set { SetValue(LabelBottomMarginProperty, value); }
        }

        public double LabelExtent
        {
            get { return (double)GetValue(LabelExtentProperty); }
            set { SetValue(LabelExtentProperty, value); }
        }

        public FontAttributes LabelFontAttributes
        {
            get { return (FontAttributes)GetValue(LabelFontAttributesProperty); }
            set { SetValue(LabelFontAttributesProperty, value); }
        }

        public string LabelFontFamily
        {
            get { return (string)GetValue(LabelFontFamilyProperty); }
            set { SetValue(LabelFontFamilyProperty, value); }
        }

        public double LabelFontSize
        {
            get { return (double)GetValue(LabelFontSizeProperty); }
            set { SetValue(LabelFontSizeProperty, value); }
        }

        public HorizontalAlignment LabelHorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(LabelHorizontalAlignmentProperty); }
            set { SetValue(LabelHorizontalAlignmentProperty, value); }
        }

        public double LabelLeftMargin
        {
            get { return (double)GetValue(LabelLeftMarginProperty); }
            set { SetValue(LabelLeftMarginProperty, value); }
        }

        public AxisLabelsLocation LabelLocation
        {
            get { return (AxisLabelsLocation)GetValue(LabelLocationProperty); }
            set { SetValue(LabelLocationProperty, value); }
        }

        public double LabelRightMargin
        {
            get { return (double)GetValue(LabelRightMarginProperty); }
            set { SetValue(LabelRightMarginProperty, value); }
        }

        public bool LabelShowFirstLabel
        {
            get { return (bool)GetValue(LabelShowFirstLabelProperty); }
            set { SetValue(LabelShowFirstLabelProperty, value); }
        }

        public Brush LabelTextColor
        {
            get { return (Brush)GetValue(LabelTextColorProperty); }
            set { SetValue(LabelTextColorProperty, value); }
        }

        public double LabelTopMargin
        {
            get { return (double)GetValue(LabelTopMarginProperty); }
            set { SetValue(LabelTopMarginProperty, value); }
        }

        public VerticalAlignment LabelVerticalAlignment
        {
            get { return (VerticalAlignment)GetValue(LabelVerticalAlignmentProperty); }
            set { SetValue(LabelVerticalAlignmentProperty, value); }
        }

        public Visibility LabelVisibility
        {
            get { return (Visibility)GetValue(LabelVisibilityProperty); }
            set { SetValue(LabelVisibilityProperty, value); }
        }

        public Brush MajorStroke
        {
            get { return (Brush)GetValue(MajorStrokeProperty); }
            set { SetValue(MajorStrokeProperty, value); }
        }

        public double MajorStrokeThickness
        {
            get { return (double)GetValue(MajorStrokeThicknessProperty); }
            set { SetValue(MajorStrokeThicknessProperty, value); }
        }

        public Brush MinorStroke
        {
            get { return (Brush)GetValue(MinorStrokeProperty); }
            set { SetValue(MinorStrokeProperty, value); }
        }

        public double MinorStrokeThickness
        {
            get { return (double)GetValue(MinorStrokeThicknessProperty); }
            set { SetValue(MinorStrokeThicknessProperty, value); }
        }

        public SeriesViewer SeriesViewer
        {
            get { return (SeriesViewer)GetValue(SeriesViewerProperty); }
            set { SetValue(SeriesViewerProperty, value); }
        }

        public Brush Strip
        {
            get { return (Brush)GetValue(StripProperty); }
            set { SetValue(StripProperty, value); }
        }

        public Brush Stroke
        {
            get { return (Brush)GetValue(StrokeProperty); }
            set { SetValue(StrokeProperty, value); }
        }

        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }

        public double TickLength
        {
            get { return (double)GetValue(TickLengthProperty); }
            set { SetValue(TickLengthProperty, value); }
        }

        public Brush TickStroke
        {
            get { return (Brush)GetValue(TickStrokeProperty); }
            set { SetValue(TickStrokeProperty, value); }
        }

        public double TickStrokeThickness
        {
            get { return (double)GetValue(TickStrokeThicknessProperty); }
            set { SetValue(TickStrokeThicknessProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public double TitleAngle
        {
            get { return (double)GetValue(TitleAngleProperty); }
            set { SetValue(TitleAngleProperty, value); }
        }

        public double TitleBottomMargin
        {
            get { return (double)GetValue(TitleBottomMarginProperty); }
            set { SetValue(TitleBottomMarginProperty, value); }
        }

        public FontAttributes TitleFontAttributes
        {
            get { return (FontAttributes)GetValue(TitleFontAttributesProperty); }
            set { SetValue(TitleFontAttributesProperty, value); }
        }

        public string TitleFontFamily
        {
            get { return (string)GetValue(TitleFontFamilyProperty); }
            set { SetValue(TitleFontFamilyProperty, value); }
        }

        public double TitleFontSize
        {
            get { return (double)GetValue(TitleFontSizeProperty); }
            set { SetValue(TitleFontSizeProperty, value); }
        }

        public HorizontalAlignment TitleHorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(TitleHorizontalAlignmentProperty); }
            set { SetValue(TitleHorizontalAlignmentProperty, value); }
        }

        public double TitleLeftMargin
        {
            get { return (double)GetValue(TitleLeftMarginProperty); }
            set { SetValue(TitleLeftMarginProperty, value); }
        }

        public AxisLabelsLocation TitleLocation
        {
            get { return (AxisLabelsLocation)GetValue(TitleLocationProperty); }
            set { SetValue(TitleLocationProperty, value); }
        }

        public AxisTitlePosition TitlePosition
        {
            get { return (AxisTitlePosition)GetValue(TitlePositionProperty); }
            set { SetValue(TitlePositionProperty, value); }
        }

        public double TitleRightMargin
        {
            get { return (double)GetValue(TitleRightMarginProperty); }
            set { SetValue(TitleRightMarginProperty, value); }
        }

        public bool TitleShowFirstLabel
        {
            get { return (bool)GetValue(TitleShowFirstLabelProperty); }
            set { SetValue(TitleShowFirstLabelProperty, value); }
        }

        public Brush TitleTextColor
        {
            get { return (Brush)GetValue(TitleTextColorProperty); }
            set { SetValue(TitleTextColorProperty, value); }
        }

        public double TitleTopMargin
        {
            get { return (double)GetValue(TitleTopMarginProperty); }
            set { SetValue(TitleTopMarginProperty, value); }
        }

        public VerticalAlignment TitleVerticalAlignment
        {
            get { return (VerticalAlignment)GetValue(TitleVerticalAlignmentProperty); }
            set { SetValue(TitleVerticalAlignmentProperty, value); }
        }

        public Visibility TitleVisibility
        {
            get { return (Visibility)GetValue(TitleVisibilityProperty); }
            set { SetValue(TitleVisibilityProperty, value); }
        }

        public bool UseEnhancedIntervalManagement
        {
            get { return (bool)GetValue(UseEnhancedIntervalManagementProperty); }
            set { SetValue(UseEnhancedIntervalManagementProperty, value); }
        }
    }
}
