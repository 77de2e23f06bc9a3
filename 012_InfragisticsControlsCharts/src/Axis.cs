/*
 * Wraps one implementation axis object in a public, Android-facing axis and forwards nearly every
 * member to it. Brushes are converted with APIConverter, and lengths are converted between pixels
 * and Android units (dip, or sp for font sizes) with AndroidAPIConverter. The nested label and
 * title settings are flattened into separate Label* and Title* properties. Their getters read
 * LabelSettings or TitleSettings and fall back to defaults when that object is null, and their
 * setters write through LazyLabelSettings or LazyTitleSettings. Change notifications come in two
 * ways: from the implementation's PropertyChanged, routed through
 * OnImplementation_PropertyChanged, and from the settings objects that the Sync methods hook.
 * Three events attach to the implementation only while this wrapper has at least one subscriber.
 */
using System;
using System.Text;
using Infragistics.Core;
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.FontSupport;
using System.ComponentModel;
using Infragistics.Portable.Charts.VisualData;

namespace Infragistics.Controls.Charts
{
    /// <summary>
    /// Public counterpart of one implementation axis. The constructor is internal, so only code in
    /// this assembly or derived types can create one. It raises its own PropertyChanged using the
    /// public property names, including the flattened Label* and Title* names, which the
    /// implementation itself never raises.
    /// </summary>
    public abstract class Axis : IWidgetExternalObject, INotifyPropertyChanged
    {
        // IMPLEMENTATION: Axis implementation

        internal readonly Controls.Charts.Implementation.Axis _implementation;

        // IMPLEMENTATION: Flattened LabelSettings property

        private AxisLabelSettings _flattenedLabelSettings;

        /// <summary>
        /// Handles PropertyChanged from the label settings object that SyncFlattenedLabelSettings
        /// currently tracks. Each settings property name is renamed to the flattened property on
        /// this class with a "Label" prefix, so a change to Angle inside the settings raises
        /// LabelAngle here. Names not listed, including null or empty, raise nothing.
        /// </summary>
        void OnFlattenedLabelSettingsPropChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Angle":
                    this.OnPropertyChanged("LabelAngle");
                    break;
                case "BottomMargin":
                    this.OnPropertyChanged("LabelBottomMargin");
                    break;
                case "Extent":
                    this.OnPropertyChanged("LabelExtent");
                    break;
                case "HorizontalAlignment":
                    this.OnPropertyChanged("LabelHorizontalAlignment");
                    break;
                case "LeftMargin":
                    this.OnPropertyChanged("LabelLeftMargin");
                    break;
                case "Location":
                    this.OnPropertyChanged("LabelLocation");
                    break;
                case "RightMargin":
                    this.OnPropertyChanged("LabelRightMargin");
                    break;
                case "ShowFirstLabel":
                    this.OnPropertyChanged("LabelShowFirstLabel");
                    break;
                case "TextColor":
                    this.OnPropertyChanged("LabelTextColor");
                    break;
                // One TextStyle value backs three public properties (family, size and style), so a
                // single change must raise all three names.
                case "TextStyle":
                    this.OnPropertyChanged("LabelFontFamily");
                    this.OnPropertyChanged("LabelFontSize");
                    this.OnPropertyChanged("LabelFontStyle");
                    break;
                case "TopMargin":
                    this.OnPropertyChanged("LabelTopMargin");
                    break;
                case "VerticalAlignment":
                    this.OnPropertyChanged("LabelVerticalAlignment");
                    break;
                case "Visibility":
                    this.OnPropertyChanged("LabelVisibility");
                    break;
            }
        }

        /// <summary>
        /// Keeps _flattenedLabelSettings pointing at the implementation's current LabelSettings
        /// with exactly one handler attached. It is called from the constructor and whenever the
        /// implementation reports that LabelSettings changed or that all properties changed. With
        /// forceUnhook true the target is null, so the old object is detached and nothing new is
        /// attached.
        /// </summary>
        private void SyncFlattenedLabelSettings(bool forceUnhook)
        {
            AxisLabelSettings gold = _flattenedLabelSettings;
            AxisLabelSettings gnew = forceUnhook ? null : this.Implementation.LabelSettings;
            // Compares references. When the same object, or null on both sides, is already
            // tracked, return early so the handler is not added a second time; a second += would
            // raise every change twice.
            if (gold == gnew)
            {
                return;
            }
            {
                // Detach the old object first, so later edits to a settings object that was
                // replaced no longer raise Label* notifications on this axis.
                INotifyPropertyChanged oldObj = gold as INotifyPropertyChanged;
                if (oldObj != null)
                {
                    oldObj.PropertyChanged -= this.OnFlattenedLabelSettingsPropChanged;
                }
            }
            {
                // Stored even when gnew is null, so a settings object set later differs from the
                // tracked null and gets hooked.
                _flattenedLabelSettings = gnew;
                // The as-cast of a null reference gives null, which skips the subscription when
                // there are no settings.
                INotifyPropertyChanged newObj = gnew as INotifyPropertyChanged;
                if (newObj != null)
                {
                    newObj.PropertyChanged += this.OnFlattenedLabelSettingsPropChanged;
                }
            }
        }

        // IMPLEMENTATION: Flattened TitleSettings property

        private TitleSettings _flattenedTitleSettings;

        /// <summary>
        /// Title counterpart of the label handler, adding the "Title" prefix. Unlike the label
        /// version it maps Position to TitlePosition, and it has no Extent case because this class
        /// has no TitleExtent property.
        /// </summary>
        void OnFlattenedTitleSettingsPropChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Angle":
                    this.OnPropertyChanged("TitleAngle");
                    break;
                case "BottomMargin":
                    this.OnPropertyChanged("TitleBottomMargin");
                    break;
                case "HorizontalAlignment":
                    this.OnPropertyChanged("TitleHorizontalAlignment");
                    break;
                case "LeftMargin":
                    this.OnPropertyChanged("TitleLeftMargin");
                    break;
                case "Location":
                    this.OnPropertyChanged("TitleLocation");
                    break;
                case "Position":
                    this.OnPropertyChanged("TitlePosition");
                    break;
                case "RightMargin":
                    this.OnPropertyChanged("TitleRightMargin");
                    break;
                case "ShowFirstLabel":
                    this.OnPropertyChanged("TitleShowFirstLabel");
                    break;
                case "TextColor":
                    this.OnPropertyChanged("TitleTextColor");
                    break;
                // TextStyle again backs three flattened properties, so all three title font names
                // are raised.
                case "TextStyle":
                    this.OnPropertyChanged("TitleFontFamily");
                    this.OnPropertyChanged("TitleFontSize");
                    this.OnPropertyChanged("TitleFontStyle");
                    break;
                case "TopMargin":
                    this.OnPropertyChanged("TitleTopMargin");
                    break;
                case "VerticalAlignment":
                    this.OnPropertyChanged("TitleVerticalAlignment");
                    break;
                case "Visibility":
                    this.OnPropertyChanged("TitleVisibility");
                    break;
            }
        }

        /// <summary>
        /// Same bookkeeping as SyncFlattenedLabelSettings, but for the implementation's
        /// TitleSettings and OnFlattenedTitleSettingsPropChanged. It is called from the constructor
        /// and when TitleSettings or all properties change.
        /// </summary>
        private void SyncFlattenedTitleSettings(bool forceUnhook)
        {
            TitleSettings gold = _flattenedTitleSettings;
            TitleSettings gnew = forceUnhook ? null : this.Implementation.TitleSettings;
            // Reference equality again stops a second subscription to the same title settings
            // object.
            if (gold == gnew)
            {
                return;
            }
            {
                INotifyPropertyChanged oldObj = gold as INotifyPropertyChanged;
                if (oldObj != null)
                {
                    oldObj.PropertyChanged -= this.OnFlattenedTitleSettingsPropChanged;
                }
            }
            {
                // The field is assigned before hooking, so it always names the object whose events
                // this axis receives.
                _flattenedTitleSettings = gnew;
                INotifyPropertyChanged newObj = gnew as INotifyPropertyChanged;
                if (newObj != null)
                {
                    newObj.PropertyChanged += this.OnFlattenedTitleSettingsPropChanged;
                }
            }
        }

        /// <summary>
        /// The runtime runs this once, before the first Axis is created or any static member is
        /// used. That means DataChartExternalObjectRegistration.Init has already run before any
        /// instance in this class converts objects with WidgetUtilities.
        /// </summary>
        static Axis()
        {
            DataChartExternalObjectRegistration.Init();
        }

        //GENERATED: Constructor

        internal Axis(Controls.Charts.Implementation.Axis impl)
        {
            // The implementation gets a back-reference to this wrapper through ExternalObject.
            // Both settings objects are hooked before the subscription to the implementation's
            // PropertyChanged is added. The constructor itself raises no notifications.
            _implementation = impl;
            _implementation.ExternalObject = this;
            this.SyncFlattenedLabelSettings(false);
            this.SyncFlattenedTitleSettings(false);
            ((INotifyPropertyChanged)_implementation).PropertyChanged += this.OnImplementation_PropertyChangedImpl;
        }

        //GENERATED: Object-level properties

        public Infragistics.Core.Graphics.Brush ActualMajorStroke
        {
            // Read-only. The implementation's brush is converted to the public Brush type on every
            // read, and changes reach listeners through OnImplementation_PropertyChanged, which
            // forwards "ActualMajorStroke" unchanged.
            get
            {
                return APIConverter.Convert(this.Implementation.ActualMajorStroke);
            }
        }

        /// <summary>
        /// Same conversion as ActualMajorStroke, applied to the implementation's actual minor
        /// stroke.
        /// </summary>
        public Infragistics.Core.Graphics.Brush ActualMinorStroke
        {
            get
            {
                return APIConverter.Convert(this.Implementation.ActualMinorStroke);
            }
        }

        /// <summary>
        /// Same conversion, applied to the implementation's actual axis stroke.
        /// </summary>
        public Infragistics.Core.Graphics.Brush ActualStroke
        {
            get
            {
                return APIConverter.Convert(this.Implementation.ActualStroke);
            }
        }

        public AxisAnnotationCollection Annotations
        {
            get
            {
                // The implementation's collection is mapped to its public object by
                // WidgetUtilities.ToExternalObject and then cast. If the mapped object is of
                // another type, the cast throws InvalidCastException.
                return (AxisAnnotationCollection)WidgetUtilities.ToExternalObject(this.Implementation.Annotations);
            }
        }

        /// <summary>
        /// The getter maps the implementation's crossing axis to its public wrapper. The setter
        /// unwraps the given public axis with FromExternalObject and stores the implementation
        /// object. A round trip therefore depends on WidgetUtilities mapping both ways.
        /// </summary>
        [Infragistics.Portable.Runtime.JsonAPITreatAsRef]
        public Axis CrossingAxis
        {
            get
            {
                return (Axis)WidgetUtilities.ToExternalObject(this.Implementation.CrossingAxis);
            }
            set
            {
                this.Implementation.CrossingAxis = (Infragistics.Controls.Charts.Implementation.Axis)WidgetUtilities.FromExternalObject(value);
            }
        }

        /// <summary>
        /// Passed through as object with no conversion, so how the value is read (number, date or
        /// category) is left to the implementation.
        /// </summary>
        public object CrossingValue
        {
            get
            {
                return this.Implementation.CrossingValue;
            }
            set
            {
                this.Implementation.CrossingValue = value;
            }
        }

        /// <summary>
        /// The int is passed through unchanged. It sits alongside UseEnhancedIntervalManagement,
        /// and both are forwarded by name on change.
        /// </summary>
        public int EnhancedIntervalMinimumCharacters
        {
            get
            {
                return this.Implementation.EnhancedIntervalMinimumCharacters;
            }
            set
            {
                this.Implementation.EnhancedIntervalMinimumCharacters = value;
            }
        }

        /// <summary>
        /// Returns the readonly field set in the constructor, so a wrapper stays bound to the same
        /// implementation object for its whole life.
        /// </summary>
        internal Controls.Charts.Implementation.Axis Implementation
        {
            get
            {
                return _implementation;
            }
        }

        /// <summary>
        /// This and the following Is* members are read-only flags taken straight from the
        /// implementation. Their changes are forwarded by name in OnImplementation_PropertyChanged.
        /// </summary>
        public bool IsAngular
        {
            get
            {
                return this.Implementation.IsAngular;
            }
        }

        public bool IsCategory
        {
            get
            {
                return this.Implementation.IsCategory;
            }
        }

        public bool IsCategoryDateTime
        {
            get
            {
                return this.Implementation.IsCategoryDateTime;
            }
        }

        public bool IsContinuous
        {
            get
            {
                return this.Implementation.IsContinuous;
            }
        }

        public bool IsDateTime
        {
            get
            {
                return this.Implementation.IsDateTime;
            }
        }

        /// <summary>
        /// IsDisabled and IsInverted are the only Is* flags with setters. Writes go straight to the
        /// implementation, which is expected to raise the matching name back through its
        /// PropertyChanged.
        /// </summary>
        public bool IsDisabled
        {
            get
            {
                return this.Implementation.IsDisabled;
            }
            set
            {
                this.Implementation.IsDisabled = value;
            }
        }

        public bool IsInverted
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

        public bool IsNumeric
        {
            get
            {
                return this.Implementation.IsNumeric;
            }
        }

        public bool IsRadial
        {
            get
            {
                return this.Implementation.IsRadial;
            }
        }

        public bool IsSorting
        {
            get
            {
                return this.Implementation.IsSorting;
            }
        }

        public bool IsVertical
        {
            get
            {
                return this.Implementation.IsVertical;
            }
        }

        /// <summary>
        /// An explicit interface member, so the implementation object is reachable through
        /// IWidgetExternalObject without being public on Axis.
        /// </summary>
        object IWidgetExternalObject.InternalObject
        {
            get
            {
                return this.Implementation;
            }
        }

        /// <summary>
        /// An untyped object passed to and from the implementation unchanged.
        /// </summary>
        public object Label
        {
            get
            {
                return this.Implementation.Label;
            }
            set
            {
                this.Implementation.Label = value;
            }
        }

        /// <summary>
        /// When LabelSettings is null, ?. yields null and the implementation's default angle is
        /// returned. The setter writes through LazyLabelSettings instead. Every Label* member below
        /// uses the same split: reads from LabelSettings with a fallback, writes through
        /// LazyLabelSettings.
        /// </summary>
        public double LabelAngle
        {
            get
            {
                return this.Implementation.LabelSettings?.Angle ?? this.Implementation.GetDefaultLabelSettingsAngle();
            }
            set
            {
                this.Implementation.LazyLabelSettings.Angle = value;
            }
        }

        /// <summary>
        /// The implementation stores margins in pixels, while this property works in dip. The
        /// getter converts the stored value, or the implementation's default margin, with
        /// FromPixelUnits(Dip, ...), so the default is also treated as a pixel value. The setter
        /// converts the other way with ToPixelUnits.
        /// </summary>
        public double LabelBottomMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.LabelSettings?.BottomMargin ?? this.Implementation.GetDefaultLabelSettingsBottomMargin());
            }
            set
            {
                this.Implementation.LazyLabelSettings.BottomMargin = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        /// <summary>
        /// Same as the LabelBottomMargin setter, but the caller picks the unit, so
        /// SetLabelBottomMargin(Dip, v) stores the same pixels as LabelBottomMargin = v. Reading
        /// back through the property always gives dip.
        /// </summary>
        public void SetLabelBottomMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.LazyLabelSettings.BottomMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Extent has no implementation default. With no settings, NaN is passed to FromPixelUnits
        /// instead of a default value.
        /// </summary>
        public double LabelExtent
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.LabelSettings?.Extent ?? double.NaN);
            }
            set
            {
                this.Implementation.LazyLabelSettings.Extent = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        /// <summary>
        /// Stores Extent in pixels converted from the unit the caller chooses.
        /// </summary>
        public void SetLabelExtent(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.LazyLabelSettings.Extent = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Returns "Verdana" when there are no settings or no text style. The setter rebuilds the
        /// style from LazyLabelSettings.TextStyle, passing 11 and Normal, the same fallbacks the
        /// LabelFontSize and LabelFontStyle getters use. If the settings object reports the
        /// TextStyle change, the label handler raises all three font names.
        /// </summary>
        public string LabelFontFamily
        {
            get
            {
                return AndroidAPIConverter.GetFontFamily(this.Implementation.LabelSettings?.TextStyle, "Verdana");
            }
            set
            {
                this.Implementation.LazyLabelSettings.TextStyle = AndroidAPIConverter.SetFontFamily(this.Implementation.LazyLabelSettings.TextStyle, value, 11d, Android.Graphics.TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Font size uses sp rather than dip. With no style, GetFontSize returns 11, which is then
        /// converted from pixels to sp like any stored size. The setter converts sp to pixels and
        /// passes "Verdana" and Normal for the family and style.
        /// </summary>
        public double LabelFontSize
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.LabelSettings?.TextStyle, 11d));
            }
            set
            {
                this.Implementation.LazyLabelSettings.TextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.LazyLabelSettings.TextStyle, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", Android.Graphics.TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Same as the LabelFontSize setter, but converts from the unit the caller passes before
        /// building the new text style.
        /// </summary>
        public void SetLabelFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.LazyLabelSettings.TextStyle = AndroidAPIConverter.SetFontSize(this.Implementation.LazyLabelSettings.TextStyle, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", Android.Graphics.TypefaceStyle.Normal);
        }

        /// <summary>
        /// Typeface style is stored in the text style without any unit conversion. It falls back to
        /// Normal, and the setter passes "Verdana" and 11 for the other two parts.
        /// </summary>
        public Android.Graphics.TypefaceStyle LabelFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.LabelSettings?.TextStyle, Android.Graphics.TypefaceStyle.Normal);
            }
            set
            {
                this.Implementation.LazyLabelSettings.TextStyle = AndroidAPIConverter.SetFontStyle(this.Implementation.LazyLabelSettings.TextStyle, value, "Verdana", 11d);
            }
        }

        /// <summary>
        /// Casting the settings value to a nullable enum lets ?? pick the implementation default
        /// when LabelSettings is null. Enum-to-enum casts keep the numeric value, so the public and
        /// portable HorizontalAlignment types must give each member the same number.
        /// </summary>
        public Infragistics.Core.HorizontalAlignment LabelHorizontalAlignment
        {
            get
            {
                return (Core.HorizontalAlignment?)this.Implementation.LabelSettings?.HorizontalAlignment ?? (Core.HorizontalAlignment)this.Implementation.GetDefaultLabelSettingsHorizontalAlignment();
            }
            set
            {
                this.Implementation.LazyLabelSettings.HorizontalAlignment = (Infragistics.Portable.Components.UI.HorizontalAlignment)value;
            }
        }

        /// <summary>
        /// Left margin: dip in the public API, pixels in the implementation, with the
        /// implementation default used when there are no settings.
        /// </summary>
        public double LabelLeftMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.LabelSettings?.LeftMargin ?? this.Implementation.GetDefaultLabelSettingsLeftMargin());
            }
            set
            {
                this.Implementation.LazyLabelSettings.LeftMargin = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        public void SetLabelLeftMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.LazyLabelSettings.LeftMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Converts between the public and implementation AxisLabelsLocation types by numeric cast,
        /// so the two enums must stay aligned member by member.
        /// </summary>
        public AxisLabelsLocation LabelLocation
        {
            get
            {
                return (AxisLabelsLocation?)this.Implementation.LabelSettings?.Location ?? (AxisLabelsLocation)this.Implementation.GetDefaultLabelSettingsLocation();
            }
            set
            {
                this.Implementation.LazyLabelSettings.Location = (Infragistics.Controls.Charts.Implementation.AxisLabelsLocation)value;
            }
        }

        /// <summary>
        /// Right margin, converted between dip and pixels like the other margins.
        /// </summary>
        public double LabelRightMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.LabelSettings?.RightMargin ?? this.Implementation.GetDefaultLabelSettingsRightMargin());
            }
            set
            {
                this.Implementation.LazyLabelSettings.RightMargin = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        public void SetLabelRightMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.LazyLabelSettings.RightMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Falls back to the constant true without asking the implementation for a default.
        /// </summary>
        public bool LabelShowFirstLabel
        {
            get
            {
                return this.Implementation.LabelSettings?.ShowFirstLabel ?? true;
            }
            set
            {
                this.Implementation.LazyLabelSettings.ShowFirstLabel = value;
            }
        }

        /// <summary>
        /// No fallback here. When there are no settings, the null TextColor goes to
        /// APIConverter.Convert, and the result is whatever that method returns for null.
        /// </summary>
        public Infragistics.Core.Graphics.Brush LabelTextColor
        {
            get
            {
                return APIConverter.Convert(this.Implementation.LabelSettings?.TextColor);
            }
            set
            {
                this.Implementation.LazyLabelSettings.TextColor = APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Top margin, converted between dip and pixels, with the implementation default when there
        /// are no settings.
        /// </summary>
        public double LabelTopMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.LabelSettings?.TopMargin ?? this.Implementation.GetDefaultLabelSettingsTopMargin());
            }
            set
            {
                this.Implementation.LazyLabelSettings.TopMargin = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        public void SetLabelTopMargin(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.LazyLabelSettings.TopMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// The vertical alignment is cast numerically between Core and portable enum types, like
        /// the horizontal one.
        /// </summary>
        public Infragistics.Core.VerticalAlignment LabelVerticalAlignment
        {
            get
            {
                return (Core.VerticalAlignment?)this.Implementation.LabelSettings?.VerticalAlignment ?? (Core.VerticalAlignment)this.Implementation.GetDefaultLabelSettingsVerticalAlignment();
            }
            set
            {
                this.Implementation.LazyLabelSettings.VerticalAlignment = (Infragistics.Portable.Components.UI.VerticalAlignment)value;
            }
        }

        /// <summary>
        /// Falls back to the constant Visible. The setter relies on the Core and portable
        /// Visibility enums sharing numeric values.
        /// </summary>
        public Infragistics.Core.Visibility LabelVisibility
        {
            get
            {
                return (Core.Visibility?)this.Implementation.LabelSettings?.Visibility ?? Core.Visibility.Visible;
            }
            set
            {
                this.Implementation.LazyLabelSettings.Visibility = (Infragistics.Portable.Components.UI.Visibility)value;
            }
        }

        /// <summary>
        /// The brush is converted in both directions with APIConverter.Convert, so writing and then
        /// reading yields a newly converted brush and not necessarily the same instance.
        /// </summary>
        public Infragistics.Core.Graphics.Brush MajorStroke
        {
            get
            {
                return APIConverter.Convert(this.Implementation.MajorStroke);
            }
            set
            {
                this.Implementation.MajorStroke = APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Stroke thicknesses follow the margin rule: pixels inside the implementation, dip here,
        /// with a Set* method for other units.
        /// </summary>
        public double MajorStrokeThickness
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.MajorStrokeThickness);
            }
            set
            {
                this.Implementation.MajorStrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        public void SetMajorStrokeThickness(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.MajorStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Minor stroke brush, converted with APIConverter in both directions.
        /// </summary>
        public Infragistics.Core.Graphics.Brush MinorStroke
        {
            get
            {
                return APIConverter.Convert(this.Implementation.MinorStroke);
            }
            set
            {
                this.Implementation.MinorStroke = APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Minor stroke thickness, converted between dip and pixels.
        /// </summary>
        public double MinorStrokeThickness
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.MinorStrokeThickness);
            }
            set
            {
                this.Implementation.MinorStrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        public void SetMinorStrokeThickness(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.MinorStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// The getter maps the implementation viewer to its public view and casts it to
        /// BaseSeriesViewerView. The setter unwraps the view to the implementation SeriesViewer.
        /// </summary>
        public BaseSeriesViewerView SeriesViewer
        {
            get
            {
                return (BaseSeriesViewerView)WidgetUtilities.ToExternalObject(this.Implementation.SeriesViewer);
            }
            set
            {
                this.Implementation.SeriesViewer = (Infragistics.Controls.Charts.Implementation.SeriesViewer)WidgetUtilities.FromExternalObject(value);
            }
        }

        /// <summary>
        /// Strip brush, converted with APIConverter in both directions.
        /// </summary>
        public Infragistics.Core.Graphics.Brush Strip
        {
            get
            {
                return APIConverter.Convert(this.Implementation.Strip);
            }
            set
            {
                this.Implementation.Strip = APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Axis line brush, converted with APIConverter in both directions.
        /// </summary>
        public Infragistics.Core.Graphics.Brush Stroke
        {
            get
            {
                return APIConverter.Convert(this.Implementation.Stroke);
            }
            set
            {
                this.Implementation.Stroke = APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Axis line thickness: pixels stored, dip exposed.
        /// </summary>
        public double StrokeThickness
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.StrokeThickness);
            }
            set
            {
                this.Implementation.StrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        public void SetStrokeThickness(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.StrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Tick length is a length too, so it is converted between dip and pixels.
        /// </summary>
        public double TickLength
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.TickLength);
            }
            set
            {
                this.Implementation.TickLength = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        public void SetTickLength(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.TickLength = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Tick brush, converted with APIConverter in both directions.
        /// </summary>
        public Infragistics.Core.Graphics.Brush TickStroke
        {
            get
            {
                return APIConverter.Convert(this.Implementation.TickStroke);
            }
            set
            {
                this.Implementation.TickStroke = APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Tick thickness: pixels stored, dip exposed.
        /// </summary>
        public double TickStrokeThickness
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.TickStrokeThickness);
            }
            set
            {
                this.Implementation.TickStrokeThickness = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        public void SetTickStrokeThickness(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.TickStrokeThickness = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// The title text is a plain string on the implementation, separate from TitleSettings and
        /// the flattened Title* properties.
        /// </summary>
        public string Title
        {
            get
            {
                return this.Implementation.Title;
            }
            set
            {
                this.Implementation.Title = value;
            }
        }

        /// <summary>
        /// Title* members read TitleSettings cast to AxisLabelSettings. Casting null gives null, so
        /// ?. and ?? pick the implementation's title default. A non-null TitleSettings that is not
        /// an AxisLabelSettings makes both reads and writes throw InvalidCastException. Writes go
        /// through LazyTitleSettings with the same cast.
        /// </summary>
        public double TitleAngle
        {
            get
            {
                return ((AxisLabelSettings)this.Implementation.TitleSettings)?.Angle ?? this.Implementation.GetDefaultTitleSettingsAngle();
            }
            set
            {
                ((AxisLabelSettings)this.Implementation.LazyTitleSettings).Angle = value;
            }
        }

        /// <summary>
        /// Title margins use the same dip-to-pixel conversion as the label margins, including on
        /// the default value.
        /// </summary>
        public double TitleBottomMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, ((AxisLabelSettings)this.Implementation.TitleSettings)?.BottomMargin ?? this.Implementation.GetDefaultTitleSettingsBottomMargin());
            }
            set
            {
                ((AxisLabelSettings)this.Implementation.LazyTitleSettings).BottomMargin = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        /// <summary>
        /// Converts from the caller's unit into pixels on the cast lazy title settings.
        /// </summary>
        public void SetTitleBottomMargin(Android.Util.ComplexUnitType unit, double value)
        {
            ((AxisLabelSettings)this.Implementation.LazyTitleSettings).BottomMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Uses the same "Verdana" fallback and setter defaults as LabelFontFamily, applied to the
        /// title text style.
        /// </summary>
        public string TitleFontFamily
        {
            get
            {
                return AndroidAPIConverter.GetFontFamily(((AxisLabelSettings)this.Implementation.TitleSettings)?.TextStyle, "Verdana");
            }
            set
            {
                ((AxisLabelSettings)this.Implementation.LazyTitleSettings).TextStyle = AndroidAPIConverter.SetFontFamily(((AxisLabelSettings)this.Implementation.LazyTitleSettings).TextStyle, value, 11d, Android.Graphics.TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Title size uses sp with an 11 fallback, mirroring LabelFontSize.
        /// </summary>
        public double TitleFontSize
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(((AxisLabelSettings)this.Implementation.TitleSettings)?.TextStyle, 11d));
            }
            set
            {
                ((AxisLabelSettings)this.Implementation.LazyTitleSettings).TextStyle = AndroidAPIConverter.SetFontSize(((AxisLabelSettings)this.Implementation.LazyTitleSettings).TextStyle, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", Android.Graphics.TypefaceStyle.Normal);
            }
        }

        /// <summary>
        /// Rebuilds the title text style with a size converted from the given unit.
        /// </summary>
        public void SetTitleFontSize(Android.Util.ComplexUnitType unit, double value)
        {
            ((AxisLabelSettings)this.Implementation.LazyTitleSettings).TextStyle = AndroidAPIConverter.SetFontSize(((AxisLabelSettings)this.Implementation.LazyTitleSettings).TextStyle, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", Android.Graphics.TypefaceStyle.Normal);
        }

        /// <summary>
        /// Title typeface style, falling back to Normal.
        /// </summary>
        public Android.Graphics.TypefaceStyle TitleFontStyle
        {
            get
            {
                return AndroidAPIConverter.GetFontStyle(((AxisLabelSettings)this.Implementation.TitleSettings)?.TextStyle, Android.Graphics.TypefaceStyle.Normal);
            }
            set
            {
                ((AxisLabelSettings)this.Implementation.LazyTitleSettings).TextStyle = AndroidAPIConverter.SetFontStyle(((AxisLabelSettings)this.Implementation.LazyTitleSettings).TextStyle, value, "Verdana", 11d);
            }
        }

        /// <summary>
        /// The nullable cast lets the title default stand in when there are no title settings. The
        /// enums are converted by numeric value.
        /// </summary>
        public Infragistics.Core.HorizontalAlignment TitleHorizontalAlignment
        {
            get
            {
                return (Core.HorizontalAlignment?)((AxisLabelSettings)this.Implementation.TitleSettings)?.HorizontalAlignment ?? (Core.HorizontalAlignment)this.Implementation.GetDefaultTitleSettingsHorizontalAlignment();
            }
            set
            {
                ((AxisLabelSettings)this.Implementation.LazyTitleSettings).HorizontalAlignment = (Infragistics.Portable.Components.UI.HorizontalAlignment)value;
            }
        }

        /// <summary>
        /// Title left margin, converted between dip and pixels.
        /// </summary>
        public double TitleLeftMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, ((AxisLabelSettings)this.Implementation.TitleSettings)?.LeftMargin ?? this.Implementation.GetDefaultTitleSettingsLeftMargin());
            }
            set
            {
                ((AxisLabelSettings)this.Implementation.LazyTitleSettings).LeftMargin = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        /// <summary>
        /// Title left margin in a caller-chosen unit.
        /// </summary>
        public void SetTitleLeftMargin(Android.Util.ComplexUnitType unit, double value)
        {
            ((AxisLabelSettings)this.Implementation.LazyTitleSettings).LeftMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Reuses the AxisLabelsLocation enums for the title location, cast numerically in both
        /// directions.
        /// </summary>
        public AxisLabelsLocation TitleLocation
        {
            get
            {
                return (AxisLabelsLocation?)((AxisLabelSettings)this.Implementation.TitleSettings)?.Location ?? (AxisLabelsLocation)this.Implementation.GetDefaultTitleSettingsLocation();
            }
            set
            {
                ((AxisLabelSettings)this.Implementation.LazyTitleSettings).Location = (Infragistics.Controls.Charts.Implementation.AxisLabelsLocation)value;
            }
        }

        /// <summary>
        /// The only Title* member read without the AxisLabelSettings cast, because Position is
        /// declared on TitleSettings itself. It falls back to Auto when there are no settings.
        /// </summary>
        public AxisTitlePosition TitlePosition
        {
            get
            {
                return (AxisTitlePosition?)this.Implementation.TitleSettings?.Position ?? AxisTitlePosition.Auto;
            }
            set
            {
                this.Implementation.LazyTitleSettings.Position = (Infragistics.Controls.Charts.Implementation.AxisTitlePosition)value;
            }
        }

        /// <summary>
        /// Title right margin, converted between dip and pixels.
        /// </summary>
        public double TitleRightMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, ((AxisLabelSettings)this.Implementation.TitleSettings)?.RightMargin ?? this.Implementation.GetDefaultTitleSettingsRightMargin());
            }
            set
            {
                ((AxisLabelSettings)this.Implementation.LazyTitleSettings).RightMargin = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        /// <summary>
        /// Title right margin in a caller-chosen unit.
        /// </summary>
        public void SetTitleRightMargin(Android.Util.ComplexUnitType unit, double value)
        {
            ((AxisLabelSettings)this.Implementation.LazyTitleSettings).RightMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Falls back to true, as the label version does.
        /// </summary>
        public bool TitleShowFirstLabel
        {
            get
            {
                return ((AxisLabelSettings)this.Implementation.TitleSettings)?.ShowFirstLabel ?? true;
            }
            set
            {
                ((AxisLabelSettings)this.Implementation.LazyTitleSettings).ShowFirstLabel = value;
            }
        }

        /// <summary>
        /// Passes null to APIConverter.Convert when there are no title settings.
        /// </summary>
        public Infragistics.Core.Graphics.Brush TitleTextColor
        {
            get
            {
                return APIConverter.Convert(((AxisLabelSettings)this.Implementation.TitleSettings)?.TextColor);
            }
            set
            {
                ((AxisLabelSettings)this.Implementation.LazyTitleSettings).TextColor = APIConverter.Convert(value);
            }
        }

        /// <summary>
        /// Title top margin, converted between dip and pixels.
        /// </summary>
        public double TitleTopMargin
        {
            get
            {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, ((AxisLabelSettings)this.Implementation.TitleSettings)?.TopMargin ?? this.Implementation.GetDefaultTitleSettingsTopMargin());
            }
            set
            {
                ((AxisLabelSettings)this.Implementation.LazyTitleSettings).TopMargin = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value);
            }
        }

        /// <summary>
        /// Title top margin in a caller-chosen unit.
        /// </summary>
        public void SetTitleTopMargin(Android.Util.ComplexUnitType unit, double value)
        {
            ((AxisLabelSettings)this.Implementation.LazyTitleSettings).TopMargin = AndroidAPIConverter.ToPixelUnits(unit, value);
        }

        /// <summary>
        /// Falls back to the implementation's title default when title settings are null.
        /// </summary>
        public Infragistics.Core.VerticalAlignment TitleVerticalAlignment
        {
            get
            {
                return (Core.VerticalAlignment?)((AxisLabelSettings)this.Implementation.TitleSettings)?.VerticalAlignment ?? (Core.VerticalAlignment)this.Implementation.GetDefaultTitleSettingsVerticalAlignment();
            }
            set
            {
                ((AxisLabelSettings)this.Implementation.LazyTitleSettings).VerticalAlignment = (Infragistics.Portable.Components.UI.VerticalAlignment)value;
            }
        }

        /// <summary>
        /// Falls back to Visible when there are no title settings.
        /// </summary>
        public Infragistics.Core.Visibility TitleVisibility
        {
            get
            {
                return (Core.Visibility?)((AxisLabelSettings)this.Implementation.TitleSettings)?.Visibility ?? Core.Visibility.Visible;
            }
            set
            {
                ((AxisLabelSettings)this.Implementation.LazyTitleSettings).Visibility = (Infragistics.Portable.Components.UI.Visibility)value;
            }
        }

        /// <summary>
        /// The flag is passed straight through to the implementation.
        /// </summary>
        public bool UseEnhancedIntervalManagement
        {
            get
            {
                return this.Implementation.UseEnhancedIntervalManagement;
            }
            set
            {
                this.Implementation.UseEnhancedIntervalManagement = value;
            }
        }

        /// <summary>
        /// Unwraps the public series to its implementation object and returns the implementation's
        /// result unchanged.
        /// </summary>
        public bool DeregisterSeries(Series series)
        {
            return this.Implementation.DeregisterSeries((Controls.Charts.Implementation.Series)WidgetUtilities.FromExternalObject(series));
        }

        /// <summary>
        /// Returned as the implementation produces it, with no wrapping or conversion.
        /// </summary>
        public AxisVisualData ExportVisualData()
        {
            return this.Implementation.ExportVisualData();
        }

        /// <summary>
        /// Only the ScalerParams argument is unwrapped. The numbers pass through unchanged in both
        /// directions.
        /// </summary>
        public double GetScaledValue(double unscaledValue, ScalerParams p)
        {
            return this.Implementation.GetScaledValue(unscaledValue, (Infragistics.Controls.Charts.Implementation.ScalerParams)WidgetUtilities.FromExternalObject(p));
        }

        /// <summary>
        /// The reverse mapping of GetScaledValue, taking the same unwrapped parameters.
        /// </summary>
        public double GetUnscaledValue(double scaledValue, ScalerParams p)
        {
            return this.Implementation.GetUnscaledValue(scaledValue, (Infragistics.Controls.Charts.Implementation.ScalerParams)WidgetUtilities.FromExternalObject(p));
        }

        /// <summary>
        /// Subscribed in the constructor to the implementation's PropertyChanged. It passes only
        /// the name to the virtual method, so derived axes can add handling for their own property
        /// names.
        /// </summary>
        void OnImplementation_PropertyChangedImpl(object sender, PropertyChangedEventArgs e)
        {
            this.OnImplementation_PropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Turns an implementation property name into the public notifications that this wrapper
        /// raises. Names not matched by the switch are dropped, so a derived class must handle its
        /// own names in an override.
        /// </summary>
        internal virtual void OnImplementation_PropertyChanged(string propertyName)
        {
            // base properties
            if (string.IsNullOrEmpty(propertyName))
            {
                // By the INotifyPropertyChanged convention, a null or empty name means any
                // property may have changed. Both settings references are resynced first, so a
                // settings object that was replaced is hooked, and then "" is raised so listeners
                // re-read everything, flattened properties included.
                this.SyncFlattenedLabelSettings(false);
                this.SyncFlattenedTitleSettings(false);
                this.OnPropertyChanged("");
                return;
            }
            switch (propertyName)
            {
                // These implementation names match public property names, so they are forwarded as
                // they are.
                case "ActualMajorStroke":
                case "ActualMinorStroke":
                case "ActualStroke":
                case "Annotations":
                case "CrossingAxis":
                case "CrossingValue":
                case "EnhancedIntervalMinimumCharacters":
                case "IsAngular":
                case "IsCategory":
                case "IsCategoryDateTime":
                case "IsContinuous":
                case "IsDateTime":
                case "IsDisabled":
                case "IsInverted":
                case "IsNumeric":
                case "IsRadial":
                case "IsSorting":
                case "IsVertical":
                case "Label":
                case "MajorStroke":
                case "MajorStrokeThickness":
                case "MinorStroke":
                case "MinorStrokeThickness":
                case "SeriesViewer":
                case "Strip":
                case "Stroke":
                case "StrokeThickness":
                case "TickLength":
                case "TickStroke":
                case "TickStrokeThickness":
                case "Title":
                case "UseEnhancedIntervalManagement":

                    this.OnPropertyChanged(propertyName);
                    break;
                // A new LabelSettings object can change every flattened label value at once. The
                // sync runs first so later edits to the new object are forwarded, and then each of
                // the fifteen Label* names is raised.
                case "LabelSettings":
                    this.SyncFlattenedLabelSettings(false);
                    this.OnPropertyChanged("LabelFontFamily");
                    this.OnPropertyChanged("LabelFontSize");
                    this.OnPropertyChanged("LabelFontStyle");
                    this.OnPropertyChanged("LabelTextColor");
                    this.OnPropertyChanged("LabelLocation");
                    this.OnPropertyChanged("LabelVisibility");
                    this.OnPropertyChanged("LabelShowFirstLabel");
                    this.OnPropertyChanged("LabelAngle");
                    this.OnPropertyChanged("LabelExtent");
                    this.OnPropertyChanged("LabelLeftMargin");
                    this.OnPropertyChanged("LabelRightMargin");
                    this.OnPropertyChanged("LabelTopMargin");
                    this.OnPropertyChanged("LabelBottomMargin");
                    this.OnPropertyChanged("LabelHorizontalAlignment");
                    this.OnPropertyChanged("LabelVerticalAlignment");
                    return;
                // Same treatment for a replaced TitleSettings object: resync, then raise each of
                // the fifteen Title* names, TitlePosition included.
                case "TitleSettings":
                    this.SyncFlattenedTitleSettings(false);
                    this.OnPropertyChanged("TitlePosition");
                    this.OnPropertyChanged("TitleFontFamily");
                    this.OnPropertyChanged("TitleFontSize");
                    this.OnPropertyChanged("TitleFontStyle");
                    this.OnPropertyChanged("TitleTextColor");
                    this.OnPropertyChanged("TitleLocation");
                    this.OnPropertyChanged("TitleVisibility");
                    this.OnPropertyChanged("TitleShowFirstLabel");
                    this.OnPropertyChanged("TitleAngle");
                    this.OnPropertyChanged("TitleLeftMargin");
                    this.OnPropertyChanged("TitleRightMargin");
                    this.OnPropertyChanged("TitleTopMargin");
                    this.OnPropertyChanged("TitleBottomMargin");
                    this.OnPropertyChanged("TitleHorizontalAlignment");
                    this.OnPropertyChanged("TitleVerticalAlignment");
                    return;
            }
        }

        /// <summary>
        /// Raises this wrapper's PropertyChanged with this as sender. When nothing is subscribed,
        /// the null check skips creating the event args.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The public series is unwrapped before registration, and the implementation's bool result
        /// is returned as is.
        /// </summary>
        public bool RegisterSeries(Series series)
        {
            return this.Implementation.RegisterSeries((Controls.Charts.Implementation.Series)WidgetUtilities.FromExternalObject(series));
        }

        /// <summary>
        /// Delegates rendering to the implementation.
        /// </summary>
        public void RenderAxis()
        {
            this.Implementation.RenderAxis();
        }

        /// <summary>
        /// Clears the implementation's cached interval used by enhanced interval management.
        /// </summary>
        public void ResetCachedEnhancedInterval()
        {
            this.Implementation.ResetCachedEnhancedInterval();
        }

        /// <summary>
        /// Unlike GetScaledValue, this overload takes no ScalerParams and simply forwards the
        /// value.
        /// </summary>
        public double ScaleValue(double unscaledValue)
        {
            return this.Implementation.ScaleValue(unscaledValue);
        }

        /// <summary>
        /// Which mode this overload uses is decided by the implementation.
        /// </summary>
        public bool UpdateRange()
        {
            return this.Implementation.UpdateRange();
        }

        /// <summary>
        /// Forwards the immediate flag to the implementation's UpdateRange.
        /// </summary>
        public bool UpdateRange(bool immediate)
        {
            return this.Implementation.UpdateRange(immediate);
        }

        // IMPLEMENTATION: FormatLabel event

        void OnFormatLabel(object sender, Controls.Charts.Implementation.AxisFormatLabelEventArgs item)
        {
            // Attached to Implementation.FormatLabel only while this wrapper has handlers. It
            // converts the implementation event args to the public type and raises them with this
            // axis, not the implementation, as sender.
            this.OnFormatLabel((AxisFormatLabelEventArgs)WidgetUtilities.ToExternalObject(item));
        }
        /// <summary>
        /// Virtual so a derived axis can intercept label formatting. It does nothing when there are
        /// no handlers.
        /// </summary>
        protected virtual void OnFormatLabel(AxisFormatLabelEventArgs e)
        {
            if (null != _formatLabel) _formatLabel(this, e);
        }

        /// <summary>
        /// Holds the public subscribers. Its null or non-null state decides whether the
        /// implementation event is hooked.
        /// </summary>
        private AxisFormatLabelEventHandler _formatLabel;
        public event AxisFormatLabelEventHandler FormatLabel
        {
            add
            {
                // Remembers the delegate before combining so that the null to non-null transition
                // can be detected. The implementation is hooked only for the first handler, so it
                // holds at most one OnFormatLabel subscription from this wrapper however many
                // handlers are added. Adding null leaves the delegate unchanged and hooks nothing.
                var hadHandlers = _formatLabel;
                _formatLabel += value;
                if (_formatLabel != null && hadHandlers == null)
                {
                    this.Implementation.FormatLabel += this.OnFormatLabel;
                }
                // Called on every add, even when the hooking did not change, so the implementation
                // is told each time the subscriber set may have changed.
                this.Implementation.OnEventChanged("FormatLabel");
            }
            remove
            {
                // The implementation is unhooked only when the last handler goes. Removing a
                // handler that was never added leaves the delegate unchanged, so nothing is
                // unhooked.
                var hadHandlers = _formatLabel;
                _formatLabel -= value;
                if (_formatLabel == null && hadHandlers != null)
                {
                    this.Implementation.FormatLabel -= this.OnFormatLabel;
                }
                this.Implementation.OnEventChanged("FormatLabel");
            }
        }

        // IMPLEMENTATION: RangeChanged event

        void OnRangeChanged(object sender, Controls.Charts.Implementation.AxisRangeChangedEventArgs e)
        {
            // Converts the implementation's range-changed args to the public type and re-raises
            // them with this axis as sender.
            this.OnRangeChanged((AxisRangeChangedEventArgs)WidgetUtilities.ToExternalObject(e));
        }
        /// <summary>
        /// Virtual hook for derived axes. It does nothing when there are no subscribers.
        /// </summary>
        protected virtual void OnRangeChanged(AxisRangeChangedEventArgs e)
        {
            if (null != _rangeChanged) _rangeChanged(this, e);
        }

        /// <summary>
        /// Public subscribers to RangeChanged. Whether it is null controls the implementation
        /// subscription.
        /// </summary>
        private AxisRangeChangedEventHandler _rangeChanged;
        public event AxisRangeChangedEventHandler RangeChanged
        {
            add
            {
                // Same first-handler rule as FormatLabel: the implementation's RangeChanged is
                // hooked once, when the delegate stops being null.
                var hadHandlers = _rangeChanged;
                _rangeChanged += value;
                if (_rangeChanged != null && hadHandlers == null)
                {
                    this.Implementation.RangeChanged += this.OnRangeChanged;
                }
                // The implementation is notified on every add, whether or not the hook changed.
                this.Implementation.OnEventChanged("RangeChanged");
            }
            remove
            {
                // Unhooked from the implementation only when the last RangeChanged handler is
                // removed.
                var hadHandlers = _rangeChanged;
                _rangeChanged -= value;
                if (_rangeChanged == null && hadHandlers != null)
                {
                    this.Implementation.RangeChanged -= this.OnRangeChanged;
                }
                this.Implementation.OnEventChanged("RangeChanged");
            }
        }

        // IMPLEMENTATION: RenderRequested event

        void OnRenderRequested(object sender, Controls.Charts.Implementation.RenderRequestedEventArgs e)
        {
            // Converts the render request args to the public type before re-raising with this axis
            // as sender.
            this.OnRenderRequested((RenderRequestedEventArgs)WidgetUtilities.ToExternalObject(e));
        }
        /// <summary>
        /// Virtual so derived axes can react to render requests. Null-checked like the other
        /// raisers.
        /// </summary>
        protected virtual void OnRenderRequested(RenderRequestedEventArgs e)
        {
            if (null != _renderRequested) _renderRequested(this, e);
        }

        /// <summary>
        /// Public subscribers to RenderRequested, using the generic EventHandler form unlike the
        /// other two events.
        /// </summary>
        private EventHandler<RenderRequestedEventArgs> _renderRequested;
        public event EventHandler<RenderRequestedEventArgs> RenderRequested
        {
            add
            {
                // Same first-handler hook as the other two events, applied to the implementation's
                // RenderRequested.
                var hadHandlers = _renderRequested;
                _renderRequested += value;
                if (_renderRequested != null && hadHandlers == null)
                {
                    this.Implementation.RenderRequested += this.OnRenderRequested;
                }
                // OnEventChanged is called with the event name after every add.
                this.Implementation.OnEventChanged("RenderRequested");
            }
            remove
            {
                // The last removal detaches OnRenderRequested from the implementation.
                var hadHandlers = _renderRequested;
                _renderRequested -= value;
                if (_renderRequested == null && hadHandlers != null)
                {
                    this.Implementation.RenderRequested -= this.OnRenderRequested;
                }
                this.Implementation.OnEventChanged("RenderRequested");
            }
        }

        //GENERATED: Inherited from FrameworkElement

        public string Name
        {
            // The name string is passed through to the implementation unchanged.
            get
            {
                return this.Implementation.Name;
            }
            set
            {
                this.Implementation.Name = value;
            }
        }
    }
}
