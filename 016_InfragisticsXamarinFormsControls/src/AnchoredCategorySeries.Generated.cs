using Xamarin.Forms;
using System.ComponentModel;
using Infragistics.XamarinForms;
using Infragistics.XamarinForms.DataVisualization;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Defines the AnchoredCategorySeries class which serves as a series class that renders its items based on the category axis and the value axis.
    /// </summary>
    public abstract class AnchoredCategorySeries
        : CategorySeries
    {
        #region Constructor
    /// <summary>
    /// Protected internal, so only derived classes and code in this assembly can call it. Because
    /// the class is abstract, it only runs while building a subclass.
    /// </summary>
    protected internal AnchoredCategorySeries()
    {
    }

    /// <summary>
    /// Static field initializers run in textual order before this body.
    /// ActualTrendLineBrushPropertyKey must stay declared above ActualTrendLineBrushProperty, which
    /// reads from it. If they are swapped, the key is still null at that point and type
    /// initialization fails.
    /// </summary>
    static AnchoredCategorySeries()
    {
      Infragistics.XamarinForms.Controls.Charts.DataChartXfRendererExternalObjectRegistration.Init();
    }
        #endregion // Constructor
        #region Dependency Properties
    
    /// <summary>
    /// The backing dependency property key enabling non-public settability of the <see cref="ActualTrendLineBrush"/>.
    /// </summary>
	internal static readonly BindablePropertyKey ActualTrendLineBrushPropertyKey =
	    BindableProperty.CreateReadOnly("ActualTrendLineBrush", typeof(Infragistics.XamarinForms.Brush), typeof(AnchoredCategorySeries), null, BindingMode.OneWayToSource, null, null, null, null, null);
	    
    /// <summary>
    /// Identifies the ActualTrendLineBrush dependency property.
    /// </summary>
    public static readonly BindableProperty ActualTrendLineBrushProperty = ActualTrendLineBrushPropertyKey.BindableProperty;

    /// <summary>
    /// Identifies the ConsolidatedItemHitTestBehavior dependency property.
    /// </summary>
    public static readonly BindableProperty ConsolidatedItemHitTestBehaviorProperty =
	    BindableProperty.Create("ConsolidatedItemHitTestBehavior", typeof(ConsolidatedItemHitTestBehavior), typeof(AnchoredCategorySeries), ConsolidatedItemHitTestBehavior.Basic, BindingMode.OneWay, 
	    	(BindableObject o, object v) => { ((AnchoredCategorySeries)o).MarkHasValue("ConsolidatedItemHitTestBehavior"); return true; } , 
	    	null, null, null);

    /// <summary>
    /// Identifies the MarkerCollisionAvoidance dependency property.
    /// </summary>
    public static readonly BindableProperty MarkerCollisionAvoidanceProperty =
	    BindableProperty.Create("MarkerCollisionAvoidance", typeof(CategorySeriesMarkerCollisionAvoidance), typeof(AnchoredCategorySeries), CategorySeriesMarkerCollisionAvoidance.None, BindingMode.OneWay, 
	    	(BindableObject o, object v) => { ((AnchoredCategorySeries)o).MarkHasValue("MarkerCollisionAvoidance"); return true; } , 
	    	null, null, null);

    /// <summary>
    /// Identifies the TrendLineBrush dependency property.
    /// </summary>
    public static readonly BindableProperty TrendLineBrushProperty =
	    BindableProperty.Create("TrendLineBrush", typeof(Infragistics.XamarinForms.Brush), typeof(AnchoredCategorySeries), null, BindingMode.OneWay, 
	    	(BindableObject o, object v) => { ((AnchoredCategorySeries)o).MarkHasValue("TrendLineBrush"); return true; } , 
	    	null, null, null);

    /// <summary>
    /// Identifies the TrendLinePeriod dependency property.
    /// </summary>
    public static readonly BindableProperty TrendLinePeriodProperty =
	    BindableProperty.Create("TrendLinePeriod", typeof(int), typeof(AnchoredCategorySeries), 7, BindingMode.OneWay, 
	    	(BindableObject o, object v) => { ((AnchoredCategorySeries)o).MarkHasValue("TrendLinePeriod"); return true; } , 
	    	null, null, null);

    /// <summary>
    /// Identifies the TrendLineThickness dependency property.
    /// </summary>
    public static readonly BindableProperty TrendLineThicknessProperty =
	    BindableProperty.Create("TrendLineThickness", typeof(double), typeof(AnchoredCategorySeries), 1.5, BindingMode.OneWay, 
	    	(BindableObject o, object v) => { ((AnchoredCategorySeries)o).MarkHasValue("TrendLineThickness"); return true; } , 
	    	null, null, null);

    /// <summary>
    /// Identifies the TrendLineType dependency property.
    /// </summary>
    public static readonly BindableProperty TrendLineTypeProperty =
	    BindableProperty.Create("TrendLineType", typeof(Infragistics.XamarinForms.Controls.TrendLineType), typeof(AnchoredCategorySeries), TrendLineType.None, BindingMode.OneWay, 
	    	(BindableObject o, object v) => { ((AnchoredCategorySeries)o).MarkHasValue("TrendLineType"); return true; } , 
	    	null, null, null);

    /// <summary>
    /// Identifies the ValueMemberPath dependency property.
    /// </summary>
    public static readonly BindableProperty ValueMemberPathProperty =
	    BindableProperty.Create("ValueMemberPath", typeof(string), typeof(AnchoredCategorySeries), null, BindingMode.OneWay, 
	    	(BindableObject o, object v) => { ((AnchoredCategorySeries)o).MarkHasValue("ValueMemberPath"); return true; } , 
	    	null, null, null);

        #endregion // Dependency Properties
        #region Public Properties

    /// <summary>
    /// Gets the actual brush used to draw the trend line based on the series TrendLineBrush or generated based on the Interior.
    /// </summary>
    [System.ComponentModel.Category("Common")]
    [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AnchoredCategorySeries), "ActualTrendLineBrushProperty", "ActualTrendLineBrushTransSetter")]
    public Infragistics.XamarinForms.Brush ActualTrendLineBrush
    {
	    // Callers can only read this. Its default binding mode is OneWayToSource, so a binding
	    // that names no mode pushes this value out to its source instead of reading from it. It is
	    // null until set internally.
	    get
	    { 
		    return (Infragistics.XamarinForms.Brush)this.GetValue(AnchoredCategorySeries.ActualTrendLineBrushProperty);
	    }
	    // Writes must go through the key, because Xamarin.Forms refuses SetValue on the public
	    // identifier of a read-only property.
	    internal set
	    { 
	    	// Unlike the other properties here, this one has no validation callback, so writes to
	    	// it never reach MarkHasValue.
	    	this.SetValue(AnchoredCategorySeries.ActualTrendLineBrushPropertyKey, value);
	    }
    }

    /// <summary>
    /// Gets or sets the ConsolidatedItemHitTestBehavior to use with this series.
    /// </summary>
    /// <remarks>
    /// ConsolidatedItemHitTestBehavior determines the type of hit testing to be used when hit testing consolidated items of the series.
    /// </remarks>
    [System.ComponentModel.Category("Common")]
    [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AnchoredCategorySeries), "ConsolidatedItemHitTestBehaviorProperty", "ConsolidatedItemHitTestBehaviorTransSetter")]
    public ConsolidatedItemHitTestBehavior ConsolidatedItemHitTestBehavior
    {
	    // Defaults to ConsolidatedItemHitTestBehavior.Basic.
	    get
	    { 
		    return (ConsolidatedItemHitTestBehavior)this.GetValue(AnchoredCategorySeries.ConsolidatedItemHitTestBehaviorProperty);
	    }

	    // Every public setter here goes through a validation callback that passes the property
	    // name to MarkHasValue and always returns true. No value is rejected at this level.
	    set
	    { 
	    	this.SetValue(AnchoredCategorySeries.ConsolidatedItemHitTestBehaviorProperty, value);
	    }
    }

    /// <summary>
    /// Gets or sets the marker collision avoidance mode defined as one of the CategorySeriesMarkerCollisionAvoidance values.
    /// </summary>
    [System.ComponentModel.Category("Common")]
    [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AnchoredCategorySeries), "MarkerCollisionAvoidanceProperty", "MarkerCollisionAvoidanceTransSetter")]
    public CategorySeriesMarkerCollisionAvoidance MarkerCollisionAvoidance
    {
	    // Defaults to CategorySeriesMarkerCollisionAvoidance.None.
	    get
	    { 
		    return (CategorySeriesMarkerCollisionAvoidance)this.GetValue(AnchoredCategorySeries.MarkerCollisionAvoidanceProperty);
	    }

	    set
	    { 
	    	this.SetValue(AnchoredCategorySeries.MarkerCollisionAvoidanceProperty, value);
	    }
    }

    /// <summary>
    /// Gets or sets the brush to use to when drawing the trend line on the chart.
    /// </summary>
    [System.ComponentModel.Category("Common")]
    [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AnchoredCategorySeries), "TrendLineBrushProperty", "TrendLineBrushTransSetter")]
    public Infragistics.XamarinForms.Brush TrendLineBrush
    {
	    // Null by default. It is stored apart from the read-only ActualTrendLineBrush.
	    get
	    { 
		    return (Infragistics.XamarinForms.Brush)this.GetValue(AnchoredCategorySeries.TrendLineBrushProperty);
	    }

	    set
	    { 
	    	this.SetValue(AnchoredCategorySeries.TrendLineBrushProperty, value);
	    }
    }

    /// <summary>
    /// Gets or sets the periodicity to use to determine how many price data points use to draw the trend line.
    /// </summary>
    [System.ComponentModel.Category("Common")]
    [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AnchoredCategorySeries), "TrendLinePeriodProperty", "TrendLinePeriodTransSetter")]
    public int TrendLinePeriod
    {
	    // Defaults to 7. There is no range check, so zero or negative periods are accepted here.
	    get
	    { 
		    return (int)this.GetValue(AnchoredCategorySeries.TrendLinePeriodProperty);
	    }

	    set
	    { 
	    	this.SetValue(AnchoredCategorySeries.TrendLinePeriodProperty, value);
	    }
    }

    /// <summary>
    /// Gets or sets the thickness of the trend line.
    /// </summary>
    [System.ComponentModel.Category("Common")]
    [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AnchoredCategorySeries), "TrendLineThicknessProperty", "TrendLineThicknessTransSetter")]
    public double TrendLineThickness
    {
	    // Defaults to 1.5. Zero or negative thickness is not rejected here.
	    get
	    { 
		    return (double)this.GetValue(AnchoredCategorySeries.TrendLineThicknessProperty);
	    }

	    set
	    { 
	    	this.SetValue(AnchoredCategorySeries.TrendLineThicknessProperty, value);
	    }
    }

    /// <summary>
    /// Gets or sets the TrendLineType to use with this series.
    /// </summary>
    [System.ComponentModel.Category("Common")]
    [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AnchoredCategorySeries), "TrendLineTypeProperty", "TrendLineTypeTransSetter")]
    public Infragistics.XamarinForms.Controls.TrendLineType TrendLineType
    {
	    // Defaults to TrendLineType.None.
	    get
	    { 
		    return (Infragistics.XamarinForms.Controls.TrendLineType)this.GetValue(AnchoredCategorySeries.TrendLineTypeProperty);
	    }

	    set
	    { 
	    	this.SetValue(AnchoredCategorySeries.TrendLineTypeProperty, value);
	    }
    }

    /// <summary>
    /// Gets or sets the property of the data source that provides the value for the series.
    /// </summary>
    [System.ComponentModel.Category("Common")]
    [DataChartXfRendererOutput(null, typeof(Infragistics.Controls.Charts.AnchoredCategorySeries), "ValueMemberPathProperty", "ValueMemberPathTransSetter")]
    public string ValueMemberPath
    {
	    // Null by default. The path string is not checked here, so empty or unknown member names
	    // are accepted.
	    get
	    { 
		    return (string)this.GetValue(AnchoredCategorySeries.ValueMemberPathProperty);
	    }

	    set
	    { 
	    	this.SetValue(AnchoredCategorySeries.ValueMemberPathProperty, value);
	    }
    }

        #endregion // Public Properties
    }
}
