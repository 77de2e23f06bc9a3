using System.ComponentModel; using System; using Infragistics.Portable; using Infragistics.Portable.Components; using Infragistics.Portable.Components.Binding; using System.Collections.Generic; using Infragistics.Controls; using Infragistics.Portable.Components.Descriptors; using Infragistics.Portable.Components.Descriptors.Native; using Infragistics.Portable.Components.Descriptors.TypeDescription; using Infragistics.Portable.Components.Media.CSharp; using Infragistics.Portable.Core; using Infragistics.Portable.Runtime; using Infragistics.Portable.Core.Xml; using Infragistics.Portable.Graphics.Media; using Infragistics.Portable.Graphics; using Infragistics.Portable.Resources; namespace Infragistics.Controls.Gauges.Implementation { 
/// <summary>
/// Represents a range on the linear graph.
/// </summary>
[WidgetAttribute("Range")]
[MainWidgetAttribute("LinearGraphRange")]
[XamWrapperWidgetAttribute("LinearGraphRange")]
[XamiOSWidgetAttribute("LinearGraphRange")]
[XamAndroidWidgetAttribute("LinearGraphRange")]
[XamiOSTreatAsDoubleAttribute()]
[XamWrapperAttribute()]
[WidgetDependencyPropertyAttribute]
[WFWidgetAttribute("LinearGraphRange")]
[WfWidgetDescriptionAttribute(true)]
[TSWidgetAttribute("LinearGraphRange")]
internal class XamLinearGraphRange : DependencyObject, IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged { 
private WeakReference _xfExternalObject;
/// <summary>
/// Unlike the cross-platform wrapper, this native wrapper is held by a strong reference.
/// </summary>
internal object ExternalObject;

internal object XfExternalObject { 
get {
    // Null when no wrapper was ever assigned or it was last set to null.
    if (_xfExternalObject == null)
    {
        return null;
    }
    // Target becomes null once the wrapper has been collected, so callers get null in that case as
    // well as when nothing was set.
    return _xfExternalObject.Target;
}
set {
    // Holds the cross-platform wrapper only weakly, so this object does not keep it alive; setting
    // null clears the reference entirely.
    _xfExternalObject = value == null ? null : new WeakReference(value);
} } 

object IXFWidgetInternalObject.XFExternalObject { 
get {
    // Falls back to ExternalObjectFactory whenever no live wrapper is held, including after a
    // weakly held one was collected.
    return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
} } 

object IWidgetInternalObject.ExternalObject { 
get {
    // Asks ExternalObjectFactory only when no native wrapper has been assigned.
    return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
} } 

/// <summary>
/// Every property starts from its registered default: null for Name, Brush and Outline, and NaN for
/// the values and extents.
/// </summary>
public XamLinearGraphRange()
{
}

/// <summary>
/// Called for every registered property of this class whenever its value changes.
/// </summary>
protected virtual void PropertyUpdateOverride(string propertyName, object oldValue, object newValue)
{
}

private void OnPropertyChanged(string propertyName, object oldValue, object newValue)
{
    // The subclass hook runs before the event is raised, and only the hook receives the old and
    // new values; event listeners get just the property name.
    PropertyUpdateOverride(propertyName, oldValue, newValue);
    // Skips raising the event when no handler is attached.
    if (PropertyChanged != null)
    {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
}

public event PropertyChangedEventHandler PropertyChanged;

/// <summary>
/// Identifies the Name dependency property.
/// </summary>
public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name", typeof(string), typeof(XamLinearGraphRange), new PropertyMetadata(null, (o, e) => { ((XamLinearGraphRange)o).OnPropertyChanged("Name", e.OldValue, e.NewValue); }));
/// <summary>
/// Must stay equal to the name passed to Register and to OnPropertyChanged in the callback, since
/// listeners match on that literal; the same holds for each PropertyName constant below.
/// </summary>
internal const string NamePropertyName = "Name";
/// <summary>
/// Gets or sets the name of the range.
/// </summary>
[XamWPSuppressWidgetMemberAttribute()]
public string Name { 
get {
    return (string)this.GetValue(NameProperty);
}
set {
    this.SetValue(NameProperty, value);
} } 

/// <summary>
/// Identifies the Brush dependency property.
/// </summary>
public static readonly DependencyProperty BrushProperty = DependencyProperty.Register("Brush", typeof(Brush), typeof(XamLinearGraphRange), new PropertyMetadata(null, (o, e) => { ((XamLinearGraphRange)o).OnPropertyChanged("Brush", e.OldValue, e.NewValue); }));
internal const string BrushPropertyName = "Brush";
/// <summary>
/// Gets or sets the brush to use to render this range.
/// </summary>
public Brush Brush { 
get {
    return (Brush)this.GetValue(BrushProperty);
}
set {
    this.SetValue(BrushProperty, value);
} } 

/// <summary>
/// Identifies the Outline dependency property.
/// </summary>
public static readonly DependencyProperty OutlineProperty = DependencyProperty.Register("Outline", typeof(Brush), typeof(XamLinearGraphRange), new PropertyMetadata(null, (o, e) => { ((XamLinearGraphRange)o).OnPropertyChanged("Outline", e.OldValue, e.NewValue); }));
internal const string OutlinePropertyName = "Outline";
/// <summary>
/// Gets or sets the brush to use to render the outline of this range.
/// </summary>
public Brush Outline { 
get {
    return (Brush)this.GetValue(OutlineProperty);
}
set {
    this.SetValue(OutlineProperty, value);
} } 

/// <summary>
/// Identifies the StartValue dependency property.
/// </summary>
public static readonly DependencyProperty StartValueProperty = DependencyProperty.Register("StartValue", typeof(double), typeof(XamLinearGraphRange), new PropertyMetadata((double)double.NaN, (o, e) => { ((XamLinearGraphRange)o).OnPropertyChanged("StartValue", e.OldValue, e.NewValue); }));
internal const string StartValuePropertyName = "StartValue";
/// <summary>
/// Gets or sets the value on the linear graph where this range will start.
/// </summary>
[WidgetDefaultNumberAttribute(double.NaN)]
public double StartValue { 
// Defaults to NaN, as do EndValue and the four extents. NaN compares unequal even to itself, so
// code reading these values must test with double.IsNaN rather than ==.
get {
    return (double)this.GetValue(StartValueProperty);
}
set {
    this.SetValue(StartValueProperty, value);
} } 

/// <summary>
/// Identifies the EndValue dependency property.
/// </summary>
public static readonly DependencyProperty EndValueProperty = DependencyProperty.Register("EndValue", typeof(double), typeof(XamLinearGraphRange), new PropertyMetadata((double)double.NaN, (o, e) => { ((XamLinearGraphRange)o).OnPropertyChanged("EndValue", e.OldValue, e.NewValue); }));
internal const string EndValuePropertyName = "EndValue";
/// <summary>
/// Gets or sets the value on the linear graph where this range will end.
/// </summary>
[WidgetDefaultNumberAttribute(double.NaN)]
public double EndValue { 
get {
    return (double)this.GetValue(EndValueProperty);
}
set {
    this.SetValue(EndValueProperty, value);
} } 

/// <summary>
/// Identifies the InnerStartExtent dependency property.
/// </summary>
public static readonly DependencyProperty InnerStartExtentProperty = DependencyProperty.Register("InnerStartExtent", typeof(double), typeof(XamLinearGraphRange), new PropertyMetadata((double)double.NaN, (o, e) => { ((XamLinearGraphRange)o).OnPropertyChanged("InnerStartExtent", e.OldValue, e.NewValue); }));
internal const string InnerStartExtentPropertyName = "InnerStartExtent";
/// <summary>
/// Gets or sets how much offset the inner start of this range will be from the graph's InnerExtent.
/// </summary>
[WidgetDefaultNumberAttribute(double.NaN)]
public double InnerStartExtent { 
// This offset is measured from the graph's InnerExtent; the outer extents are measured from its
// OuterExtent.
get {
    return (double)this.GetValue(InnerStartExtentProperty);
}
set {
    this.SetValue(InnerStartExtentProperty, value);
} } 

/// <summary>
/// Identifies the InnerEndExtent dependency property.
/// </summary>
public static readonly DependencyProperty InnerEndExtentProperty = DependencyProperty.Register("InnerEndExtent", typeof(double), typeof(XamLinearGraphRange), new PropertyMetadata((double)double.NaN, (o, e) => { ((XamLinearGraphRange)o).OnPropertyChanged("InnerEndExtent", e.OldValue, e.NewValue); }));
internal const string InnerEndExtentPropertyName = "InnerEndExtent";
/// <summary>
/// Gets or sets how much offset the inner end of this range will be from the graph's InnerExtent.
/// </summary>
[WidgetDefaultNumberAttribute(double.NaN)]
public double InnerEndExtent { 
get {
    return (double)this.GetValue(InnerEndExtentProperty);
}
set {
    this.SetValue(InnerEndExtentProperty, value);
} } 

/// <summary>
/// Identifies the OuterStartExtent dependency property.
/// </summary>
public static readonly DependencyProperty OuterStartExtentProperty = DependencyProperty.Register("OuterStartExtent", typeof(double), typeof(XamLinearGraphRange), new PropertyMetadata((double)double.NaN, (o, e) => { ((XamLinearGraphRange)o).OnPropertyChanged("OuterStartExtent", e.OldValue, e.NewValue); }));
internal const string OuterStartExtentPropertyName = "OuterStartExtent";
/// <summary>
/// Gets or sets how much offset the outer start of this range will be from the graph's OuterExtent.
/// </summary>
[WidgetDefaultNumberAttribute(double.NaN)]
public double OuterStartExtent { 
get {
    return (double)this.GetValue(OuterStartExtentProperty);
}
set {
    this.SetValue(OuterStartExtentProperty, value);
} } 

/// <summary>
/// Identifies the OuterEndExtent dependency property.
/// </summary>
public static readonly DependencyProperty OuterEndExtentProperty = DependencyProperty.Register("OuterEndExtent", typeof(double), typeof(XamLinearGraphRange), new PropertyMetadata((double)double.NaN, (o, e) => { ((XamLinearGraphRange)o).OnPropertyChanged("OuterEndExtent", e.OldValue, e.NewValue); }));
internal const string OuterEndExtentPropertyName = "OuterEndExtent";
/// <summary>
/// Gets or sets how much offset the outer end of this range will be from the graph's OuterExtent.
/// </summary>
[WidgetDefaultNumberAttribute(double.NaN)]
public double OuterEndExtent { 
get {
    return (double)this.GetValue(OuterEndExtentProperty);
}
set {
    this.SetValue(OuterEndExtentProperty, value);
} } 

/// <summary>
/// Identifies the StrokeThickness dependency property.
/// </summary>
public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register("StrokeThickness", typeof(double), typeof(XamLinearGraphRange), new PropertyMetadata((double)DeviceUtils.ToPixelUnits(1.0), (o, e) => { ((XamLinearGraphRange)o).OnPropertyChanged("StrokeThickness", e.OldValue, e.NewValue); }));
internal const string StrokeThicknessPropertyName = "StrokeThickness";
/// <summary>
/// Gets or sets the stroke thickness of the Outline
/// </summary>
[JAVASuppressWidgetMemberAttribute()]
[WidgetDefaultNumberAttribute(1.0)]
[TreatAsDPAttribute()]
public double StrokeThickness { 
// The registered default is 1.0 passed through DeviceUtils.ToPixelUnits and is computed once, when
// the static fields are initialised, so it need not equal the 1.0 in the attribute.
get {
    return (double)this.GetValue(StrokeThicknessProperty);
}
set {
    this.SetValue(StrokeThicknessProperty, value);
} } 
}

 }
