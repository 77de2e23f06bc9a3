using Xamarin.Forms;
using System.ComponentModel;
using Infragistics.XamarinForms;
using Infragistics.XamarinForms.DataVisualization;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Defines the AnchoredRadialSeries class.
    /// </summary>
    public abstract class AnchoredRadialSeries
        : RadialBase
    {
        #region Constructor
    /// <summary>
    /// Public, but the class is abstract, so it only runs while constructing a subclass.
    /// </summary>
    public AnchoredRadialSeries()
    {
    }

    /// <summary>
    /// Static field initializers run in textual order before this body.
    /// ActualTrendLineBrushPropertyKey must stay declared above ActualTrendLineBrushProperty, which
    /// reads from it. If they are swapped, the key is still null and type initialization fails.
    /// </summary>
    static AnchoredRadialSeries()
    {
      Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
    }
        #endregion // Constructor
        #region Dependency Properties
    
    /// <summary>
    /// The backing dependency property key enabling non-public settability of the <see cref="ActualTrendLineBrush"/>.
    /// </summary>
	internal static readonly BindablePropertyKey ActualTrendLineBrushPropertyKey =
	    BindableProperty.CreateReadOnly("ActualTrendLineBrush", typeof(Infragistics.XamarinForms.Brush), typeof(AnchoredRadialSeries), null, BindingMode.OneWayToSource, null, null, null, null, null);
	    
    /// <summary>
    /// Identifies the ActualTrendLineBrush dependency property.
    /// </summary>
    public static readonly BindableProperty ActualTrendLineBrushProperty = ActualTrendLineBrushPropertyKey.BindableProperty;

    /// <summary>
    /// Identifies the TrendLineBrush dependency property.
    /// </summary>
    public static readonly BindableProperty TrendLineBrushProperty =
	    BindableProperty.Create("TrendLineBrush", typeof(Infragistics.XamarinForms.Brush), typeof(AnchoredRadialSeries), null, BindingMode.OneWay, 
	    	(BindableObject o, object v) => { ((AnchoredRadialSeries)o).MarkHasValue("TrendLineBrush"); return true; } , 
	    	null, null, null);

    /// <summary>
    /// Identifies the TrendLinePeriod dependency property.
    /// </summary>
    public static readonly BindableProperty TrendLinePeriodProperty =
	    BindableProperty.Create("TrendLinePeriod", typeof(int), typeof(AnchoredRadialSeries), 7, BindingMode.OneWay, 
	    	(BindableObject o, object v) => { ((AnchoredRadialSeries)o).MarkHasValue("TrendLinePeriod"); return true; } , 
	    	null, null, null);

    /// <summary>
    /// Identifies the TrendLineThickness dependency property.
    /// </summary>
    public static readonly BindableProperty TrendLineThicknessProperty =
	    BindableProperty.Create("TrendLineThickness", typeof(double), typeof(AnchoredRadialSeries), 1.5, BindingMode.OneWay, 
	    	(BindableObject o, object v) => { ((AnchoredRadialSeries)o).MarkHasValue("TrendLineThickness"); return true; } , 
	    	null, null, null);

    /// <summary>
    /// Identifies the TrendLineType dependency property.
    /// </summary>
    public static readonly BindableProperty TrendLineTypeProperty =
	    BindableProperty.Create("TrendLineType", typeof(Infragistics.XamarinForms.Controls.TrendLineType), typeof(AnchoredRadialSeries), TrendLineType.None, BindingMode.OneWay, 
	    	(BindableObject o, object v) => { ((AnchoredRadialSeries)o).MarkHasValue("TrendLineType"); return true; } , 
	    	null, null, null);

    /// <summary>
    /// Identifies the ValueMemberPath dependency property.
    /// </summary>
    public static readonly BindableProperty ValueMemberPathProperty =
	    BindableProperty.Create("ValueMemberPath", typeof(string), typeof(AnchoredRadialSeries), null, BindingMode.OneWay, 
	    	(BindableObject o, object v) => { ((AnchoredRadialSeries)o).MarkHasValue("ValueMemberPath"); return true; } , 
	    	null, null, null);

        #endregion // Dependency Properties
        #region Public Properties

    /// <summary>
    /// Gets the actual brush used to draw the trend line based on the series TrendLineBrush or generated based on the Interior.
    /// </summary>
    [System.ComponentModel.Category("Common")]
    [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AnchoredRadialSeries), "ActualTrendLineBrushProperty", "ActualTrendLineBrushTransSetter")]
    public Infragistics.XamarinForms.Brush ActualTrendLineBrush
    {
	    // Callers can only read this. With OneWayToSource as its default mode, a binding that
	    // names no mode pushes this value to its source. It is null until set internally.
	    get
	    { 
		    return (Infragistics.XamarinForms.Brush)this.GetValue(AnchoredRadialSeries.ActualTrendLineBrushProperty);
	    }
	    internal set
	    { 
	    	// Writes must use the key, because Xamarin.Forms refuses SetValue on the public
	    	// identifier of a read-only property. This property has no validation callback, so
	    	// writes never reach MarkHasValue.
	    	this.SetValue(AnchoredRadialSeries.ActualTrendLineBrushPropertyKey, value);
	    }
    }

    /// <summary>
    /// Gets or sets the brush to use to when drawing the trend line on the chart.
    /// </summary>
    [System.ComponentModel.Category("Common")]
    [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AnchoredRadialSeries), "TrendLineBrushProperty", "TrendLineBrushTransSetter")]
    public Infragistics.XamarinForms.Brush TrendLineBrush
    {
	    get
	    { 
		    return (Infragistics.XamarinForms.Brush)this.GetValue(AnchoredRadialSeries.TrendLineBrushProperty);
	    }

	    // Each public setter here runs a validation callback that passes the property name to
	    // MarkHasValue and always returns true, so no value is rejected at this level.
	    set
	    { 
	    	this.SetValue(AnchoredRadialSeries.TrendLineBrushProperty, value);
	    }
    }

    /// <summary>
    /// Gets or sets the periodicity to use to determine how many price data points use to draw the trend line.
    /// </summary>
    [System.ComponentModel.Category("Common")]
    [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AnchoredRadialSeries), "TrendLinePeriodProperty", "TrendLinePeriodTransSetter")]
    public int TrendLinePeriod
    {
	    // Defaults to 7, with no range check. Zero or negative periods are accepted here.
	    get
	    { 
		    return (int)this.GetValue(AnchoredRadialSeries.TrendLinePeriodProperty);
	    }

	    set
	    { 
	    	this.SetValue(AnchoredRadialSeries.TrendLinePeriodProperty, value);
	    }
    }

    /// <summary>
    /// Gets or sets the thickness of the trend line.
    /// </summary>
    [System.ComponentModel.Category("Common")]
    [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AnchoredRadialSeries), "TrendLineThicknessProperty", "TrendLineThicknessTransSetter")]
    public double TrendLineThickness
    {
	    // Defaults to 1.5. Zero or negative thickness is not rejected here.
	    get
	    { 
		    return (double)this.GetValue(AnchoredRadialSeries.TrendLineThicknessProperty);
	    }

	    set
	    { 
	    	this.SetValue(AnchoredRadialSeries.TrendLineThicknessProperty, value);
	    }
    }

    /// <summary>
    /// Gets or sets the TrendLineType to use with this series.
    /// </summary>
    [System.ComponentModel.Category("Common")]
    [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AnchoredRadialSeries), "TrendLineTypeProperty", "TrendLineTypeTransSetter")]
    public Infragistics.XamarinForms.Controls.TrendLineType TrendLineType
    {
	    get
	    { 
		    return (Infragistics.XamarinForms.Controls.TrendLineType)this.GetValue(AnchoredRadialSeries.TrendLineTypeProperty);
	    }

	    set
	    { 
	    	this.SetValue(AnchoredRadialSeries.TrendLineTypeProperty, value);
	    }
    }

    /// <summary>
    /// Gets or sets the property of the data source that provides the value for the series.
    /// </summary>
    [System.ComponentModel.Category("Common")]
    [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AnchoredRadialSeries), "ValueMemberPathProperty", "ValueMemberPathTransSetter")]
    public string ValueMemberPath
    {
	    // Null by default. Empty or unknown member names are not rejected here.
	    get
	    { 
		    return (string)this.GetValue(AnchoredRadialSeries.ValueMemberPathProperty);
	    }

	    set
	    { 
	    	this.SetValue(AnchoredRadialSeries.ValueMemberPathProperty, value);
	    }
    }

        #endregion // Public Properties
    }
}
