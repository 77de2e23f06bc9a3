using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Ties this control to XamDataChartRenderer, which supplies the platform implementation later
    /// exposed through Implementation.
    /// </summary>
    [RenderWith(typeof(XamDataChartRenderer))]
    public partial class XamDataChart :
        SeriesViewer
    {
		#region Constructor

        /// <summary>
        /// Runs once per type, before the first instance is created or a static member is used. C#
        /// runs the static field initializers below before this body, so every BindableProperty
        /// already exists when the registration runs.
        /// </summary>
        static XamDataChart()
        {
            DataChartXfRendererExternalObjectRegistration.Init();
        }

        public XamDataChart()
        {
        }

        #endregion //Constructor

        #region Public Properties

        #region ActualWindowScaleHorizontal
        
        /// <summary>
        /// The key is internal, so only this assembly can write the value, while bindings read the
        /// public property. The default of 1.0 means no magnification until the zoomer reports a
        /// value.
        /// </summary>
        internal static readonly BindablePropertyKey ActualWindowScaleHorizontalPropertyKey = BindableProperty.CreateReadOnly("ActualWindowScaleHorizontal", typeof(double), typeof(XamDataChart), 1.0);
		/// <summary>
        /// Gets the value indicating the actual horizontal magnification factor with which the axes are applying by the internal ZoomerBehavior.
        /// </summary>
        public static readonly BindableProperty ActualWindowScaleHorizontalProperty = ActualWindowScaleHorizontalPropertyKey.BindableProperty;

        /// <summary>
        /// Read-only to callers. The internal setter writes through the key because SetValue on a
        /// read-only BindableProperty throws.
        /// </summary>
        public double ActualWindowScaleHorizontal
        {
            get { return (double)GetValue(XamDataChart.ActualWindowScaleHorizontalProperty); }
            internal set { SetValue(XamDataChart.ActualWindowScaleHorizontalPropertyKey, value); }
        }

		#endregion //ActualWindowScaleHorizontal
		#region ActualWindowScaleVertical
        
        /// <summary>
        /// Same pattern as ActualWindowScaleHorizontal: internal key, public read-only property,
        /// default 1.0.
        /// </summary>
        internal static readonly BindablePropertyKey ActualWindowScaleVerticalPropertyKey = BindableProperty.CreateReadOnly("ActualWindowScaleVertical", typeof(double), typeof(XamDataChart), 1.0);
		/// <summary>
        /// Gets the value indicating the actual vertical magnification factor with which the axes are applying by the internal ZoomerBehavior.
        /// </summary>
        public static readonly BindableProperty ActualWindowScaleVerticalProperty = ActualWindowScaleVerticalPropertyKey.BindableProperty;

        public double ActualWindowScaleVertical
        {
            get { return (double)GetValue(XamDataChart.ActualWindowScaleVerticalProperty); }
            internal set { SetValue(XamDataChart.ActualWindowScaleVerticalPropertyKey, value); }
        }

		#endregion //ActualWindowScaleVertical
		#region AlignsGridLinesToPixels
        
        /// <summary>
        /// The lambda is the validateValue callback. It always returns true, so no value is ever
        /// rejected. It only records through MarkHasValue that the property was set. The default
        /// value does not pass through it, so an unset property is never marked. The same pattern
        /// is used by every settable property below.
        /// </summary>
        public static readonly BindableProperty AlignsGridLinesToPixelsProperty = BindableProperty.Create("AlignsGridLinesToPixels", typeof(bool), typeof(XamDataChart), true, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("AlignsGridLinesToPixels");
            return true;
        });
		/// <summary>
        /// Gets or sets a value indicating whether to align axis grid lines to pixel locations.
        /// </summary>
        public bool AlignsGridLinesToPixels
        {
            get { return (bool)GetValue(XamDataChart.AlignsGridLinesToPixelsProperty); }
            set { SetValue(XamDataChart.AlignsGridLinesToPixelsProperty, value); }
        }

		#endregion //AlignsGridLinesToPixels
		#region Axes
        
        /// <summary>
        /// defaultValueCreator builds a separate AxisCollection for each chart. A plain default
        /// object would be one instance shared by every chart. The null default argument is never
        /// the observed value.
        /// </summary>
        internal static readonly BindablePropertyKey AxesPropertyKey = BindableProperty.CreateReadOnly("Axes", typeof(AxisCollection), typeof(XamDataChart), null, defaultValueCreator:(o)=> { return new AxisCollection(); });
		/// <summary>
        /// Gets a collection of axes for this instance.
        /// </summary>
        public static readonly BindableProperty AxesProperty = AxesPropertyKey.BindableProperty;

        public AxisCollection Axes
        {
            get { return (AxisCollection)GetValue(XamDataChart.AxesProperty); }
            internal set { SetValue(XamDataChart.AxesPropertyKey, value); }
        }

		#endregion //Axes
		#region Brushes
        
        /// <summary>
        /// The default collection comes from CreateDefaultBrushes on the owning chart, once per
        /// instance and only when read before being set. Assigning null is accepted and marked like
        /// any other value.
        /// </summary>
        public static readonly BindableProperty BrushesProperty = BindableProperty.Create("Brushes", typeof(Infragistics.XamarinForms.BrushCollection), typeof(XamDataChart), (Infragistics.XamarinForms.BrushCollection)null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("Brushes");
            return true;
        }, defaultValueCreator:(o)=> { return ((XamDataChart)o).CreateDefaultBrushes(); });
		/// <summary>
        /// Gets or sets the set of brushes used to fill series.
        /// </summary>
        public Infragistics.XamarinForms.BrushCollection Brushes
        {
            get { return (Infragistics.XamarinForms.BrushCollection)GetValue(XamDataChart.BrushesProperty); }
            set { SetValue(XamDataChart.BrushesProperty, value); }
        }

		#endregion //Brushes
		#region DefaultAxisMajorStroke
        
        /// <summary>
        /// A null default leaves the stroke unset at chart level. The summary says an axis's own
        /// brush takes precedence over this one.
        /// </summary>
        public static readonly BindableProperty DefaultAxisMajorStrokeProperty = BindableProperty.Create("DefaultAxisMajorStroke", typeof(Infragistics.XamarinForms.Brush), typeof(XamDataChart), (Infragistics.XamarinForms.Brush)null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("DefaultAxisMajorStroke");
            return true;
        });
		/// <summary>
        /// Gets or sets the Brush used to stroke major gridlines belonging to axes in this instance, unless the axis has a specific brush for this purpose.
        /// </summary>
        public Infragistics.XamarinForms.Brush DefaultAxisMajorStroke
        {
            get { return (Infragistics.XamarinForms.Brush)GetValue(XamDataChart.DefaultAxisMajorStrokeProperty); }
            set { SetValue(XamDataChart.DefaultAxisMajorStrokeProperty, value); }
        }

		#endregion //DefaultAxisMajorStroke
		#region DefaultAxisMinorStroke
        
        /// <summary>
        /// Null by default. The summary says it applies only to axes without their own
        /// minor-gridline brush.
        /// </summary>
        public static readonly BindableProperty DefaultAxisMinorStrokeProperty = BindableProperty.Create("DefaultAxisMinorStroke", typeof(Infragistics.XamarinForms.Brush), typeof(XamDataChart), (Infragistics.XamarinForms.Brush)null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("DefaultAxisMinorStroke");
            return true;
        });
		/// <summary>
        /// Gets or sets the Brush used to stroke minor gridlines belonging to axes in this instance, unless the axis has a specific brush for this purpose.
        /// </summary>
        public Infragistics.XamarinForms.Brush DefaultAxisMinorStroke
        {
            get { return (Infragistics.XamarinForms.Brush)GetValue(XamDataChart.DefaultAxisMinorStrokeProperty); }
            set { SetValue(XamDataChart.DefaultAxisMinorStrokeProperty, value); }
        }

		#endregion //DefaultAxisMinorStroke
		#region DefaultAxisStroke
        
        /// <summary>
        /// Null by default. The summary says it applies only to axes without their own stroke
        /// brush.
        /// </summary>
        public static readonly BindableProperty DefaultAxisStrokeProperty = BindableProperty.Create("DefaultAxisStroke", typeof(Infragistics.XamarinForms.Brush), typeof(XamDataChart), (Infragistics.XamarinForms.Brush)null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("DefaultAxisStroke");
            return true;
        });
		/// <summary>
        /// Gets or sets the Brush used to stroke the axes in this instance, unless the axis has a specific brush for this purpose.
        /// </summary>
        public Infragistics.XamarinForms.Brush DefaultAxisStroke
        {
            get { return (Infragistics.XamarinForms.Brush)GetValue(XamDataChart.DefaultAxisStrokeProperty); }
            set { SetValue(XamDataChart.DefaultAxisStrokeProperty, value); }
        }

		#endregion //DefaultAxisStroke
		#region GridMode
        
        /// <summary>
        /// Defaults to BehindSeries. The summary describes a choice of drawing gridlines above the
        /// series.
        /// </summary>
        public static readonly BindableProperty GridModeProperty = BindableProperty.Create("GridMode", typeof(GridMode), typeof(XamDataChart), Infragistics.XamarinForms.Controls.Charts.GridMode.BehindSeries, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("GridMode");
            return true;
        });
		/// <summary>
        /// Gets or sets a value indicating whether the gridlines should be drawn above the series in the plot area.
        /// </summary>
        public GridMode GridMode
        {
            get { return (GridMode)GetValue(XamDataChart.GridModeProperty); }
            set { SetValue(XamDataChart.GridModeProperty, value); }
        }

		#endregion //GridMode
		#region IsHorizontalZoomEnabled
        
        /// <summary>
        /// Off by default. No horizontal zooming happens until this is set to true.
        /// </summary>
        public static readonly BindableProperty IsHorizontalZoomEnabledProperty = BindableProperty.Create("IsHorizontalZoomEnabled", typeof(bool), typeof(XamDataChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("IsHorizontalZoomEnabled");
            return true;
        });
		/// <summary>
        /// Gets or sets a value indicating whether zooming is allowed in the horizontal direction.
        /// </summary>
        public bool IsHorizontalZoomEnabled
        {
            get { return (bool)GetValue(XamDataChart.IsHorizontalZoomEnabledProperty); }
            set { SetValue(XamDataChart.IsHorizontalZoomEnabledProperty, value); }
        }

		#endregion //IsHorizontalZoomEnabled
		#region Implementation
        /// <summary>
        /// Narrows the base Implementation to the chart interface. A null base value stays null,
        /// but a base value of any other type makes this getter throw InvalidCastException.
        /// </summary>
        internal IXamDataChartImplementation Implementation
        {
            get
            {
                return (IXamDataChartImplementation)base.Implementation;
            }
        }
		#endregion //Implementation
		#region IsSquare
        
        /// <summary>
        /// False by default. The summary says square scaling is applied only as far as possible.
        /// </summary>
        public static readonly BindableProperty IsSquareProperty = BindableProperty.Create("IsSquare", typeof(bool), typeof(XamDataChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("IsSquare");
            return true;
        });
		/// <summary>
        /// Gets or sets whether to ensure that vertical and horizontal axes have, as far as possible, equal units per pixel, resulting in a square proportions of the coordinate system.
        /// </summary>
        public bool IsSquare
        {
            get { return (bool)GetValue(XamDataChart.IsSquareProperty); }
            set { SetValue(XamDataChart.IsSquareProperty, value); }
        }

		#endregion //IsSquare
		#region IsVerticalZoomEnabled
        
        /// <summary>
        /// Off by default. Vertical zooming is enabled separately from horizontal zooming.
        /// </summary>
        public static readonly BindableProperty IsVerticalZoomEnabledProperty = BindableProperty.Create("IsVerticalZoomEnabled", typeof(bool), typeof(XamDataChart), false, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("IsVerticalZoomEnabled");
            return true;
        });
		/// <summary>
        /// Gets or sets a value indicating whether zooming is allowed in the vertical direction.
        /// </summary>
        public bool IsVerticalZoomEnabled
        {
            get { return (bool)GetValue(XamDataChart.IsVerticalZoomEnabledProperty); }
            set { SetValue(XamDataChart.IsVerticalZoomEnabledProperty, value); }
        }

		#endregion //IsVerticalZoomEnabled
		#region MarkerBrushes
        
        /// <summary>
        /// Same per-instance default rule as Brushes, built by CreateDefaultMarkerBrushes.
        /// </summary>
        public static readonly BindableProperty MarkerBrushesProperty = BindableProperty.Create("MarkerBrushes", typeof(Infragistics.XamarinForms.BrushCollection), typeof(XamDataChart), (Infragistics.XamarinForms.BrushCollection)null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("MarkerBrushes");
            return true;
        }, defaultValueCreator:(o)=> { return ((XamDataChart)o).CreateDefaultMarkerBrushes(); });
		/// <summary>
        /// Gets or sets the set of brushes used to fill markers.
        /// </summary>
        public Infragistics.XamarinForms.BrushCollection MarkerBrushes
        {
            get { return (Infragistics.XamarinForms.BrushCollection)GetValue(XamDataChart.MarkerBrushesProperty); }
            set { SetValue(XamDataChart.MarkerBrushesProperty, value); }
        }

		#endregion //MarkerBrushes
		#region MarkerOutlines
        
        /// <summary>
        /// Same per-instance default rule as Brushes, built by CreateDefaultMarkerOutlines.
        /// </summary>
        public static readonly BindableProperty MarkerOutlinesProperty = BindableProperty.Create("MarkerOutlines", typeof(Infragistics.XamarinForms.BrushCollection), typeof(XamDataChart), (Infragistics.XamarinForms.BrushCollection)null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("MarkerOutlines");
            return true;
        }, defaultValueCreator:(o)=> { return ((XamDataChart)o).CreateDefaultMarkerOutlines(); });
		/// <summary>
        /// Gets or sets the set of brushes used to stroke markers.
        /// </summary>
        public Infragistics.XamarinForms.BrushCollection MarkerOutlines
        {
            get { return (Infragistics.XamarinForms.BrushCollection)GetValue(XamDataChart.MarkerOutlinesProperty); }
            set { SetValue(XamDataChart.MarkerOutlinesProperty, value); }
        }

		#endregion //MarkerOutlines
		#region Outlines
        
        /// <summary>
        /// Same per-instance default rule as Brushes, built by CreateDefaultOutlines.
        /// </summary>
        public static readonly BindableProperty OutlinesProperty = BindableProperty.Create("Outlines", typeof(Infragistics.XamarinForms.BrushCollection), typeof(XamDataChart), (Infragistics.XamarinForms.BrushCollection)null, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("Outlines");
            return true;
        }, defaultValueCreator:(o)=> { return ((XamDataChart)o).CreateDefaultOutlines(); });
		/// <summary>
        /// Gets or sets the set of brushes used to stroke series.
        /// </summary>
        public Infragistics.XamarinForms.BrushCollection Outlines
        {
            get { return (Infragistics.XamarinForms.BrushCollection)GetValue(XamDataChart.OutlinesProperty); }
            set { SetValue(XamDataChart.OutlinesProperty, value); }
        }

		#endregion //Outlines
		#region PlotAreaMarginBottom
        
        /// <summary>
        /// Defaults to 0.0. The validator accepts any double, including negative values and NaN.
        /// </summary>
        public static readonly BindableProperty PlotAreaMarginBottomProperty = BindableProperty.Create("PlotAreaMarginBottom", typeof(double), typeof(XamDataChart), 0.0, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("PlotAreaMarginBottom");
            return true;
        });
		/// <summary>
        /// Gets or sets the distance between the bottom boundary of the PlotArea and bottom boundary of the PlotAreaWindow.
        /// </summary>
        public double PlotAreaMarginBottom
        {
            get { return (double)GetValue(XamDataChart.PlotAreaMarginBottomProperty); }
            set { SetValue(XamDataChart.PlotAreaMarginBottomProperty, value); }
        }

		#endregion //PlotAreaMarginBottom
		#region PlotAreaMarginLeft
        
        /// <summary>
        /// Same as PlotAreaMarginBottom: default 0.0, and no range check.
        /// </summary>
        public static readonly BindableProperty PlotAreaMarginLeftProperty = BindableProperty.Create("PlotAreaMarginLeft", typeof(double), typeof(XamDataChart), 0.0, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("PlotAreaMarginLeft");
            return true;
        });
		/// <summary>
        /// Gets or sets the distance between the left boundary of the PlotArea and left boundary of the PlotAreaWindow.
        /// </summary>
        public double PlotAreaMarginLeft
        {
            get { return (double)GetValue(XamDataChart.PlotAreaMarginLeftProperty); }
            set { SetValue(XamDataChart.PlotAreaMarginLeftProperty, value); }
        }

		#endregion //PlotAreaMarginLeft
		#region PlotAreaMarginRight
        
        /// <summary>
        /// Same as PlotAreaMarginBottom: default 0.0, and no range check.
        /// </summary>
        public static readonly BindableProperty PlotAreaMarginRightProperty = BindableProperty.Create("PlotAreaMarginRight", typeof(double), typeof(XamDataChart), 0.0, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("PlotAreaMarginRight");
            return true;
        });
		/// <summary>
        /// Gets or sets the distance between the right boundary of the PlotArea and right boundary of the PlotAreaWindow.
        /// </summary>
        public double PlotAreaMarginRight
        {
            get { return (double)GetValue(XamDataChart.PlotAreaMarginRightProperty); }
            set { SetValue(XamDataChart.PlotAreaMarginRightProperty, value); }
        }

		#endregion //PlotAreaMarginRight
		#region PlotAreaMarginTop
        
        /// <summary>
        /// Same as PlotAreaMarginBottom: default 0.0, and no range check.
        /// </summary>
        public static readonly BindableProperty PlotAreaMarginTopProperty = BindableProperty.Create("PlotAreaMarginTop", typeof(double), typeof(XamDataChart), 0.0, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("PlotAreaMarginTop");
            return true;
        });
		/// <summary>
        /// Gets or sets the distance between the top boundary of the PlotArea and top boundary of the PlotAreaWindow.
        /// </summary>
        public double PlotAreaMarginTop
        {
            get { return (double)GetValue(XamDataChart.PlotAreaMarginTopProperty); }
            set { SetValue(XamDataChart.PlotAreaMarginTopProperty, value); }
        }

		#endregion //PlotAreaMarginTop
		#region WindowScaleHorizontal
        
        /// <summary>
        /// NaN is the default, so an unset factor is different from any real number. NaN never
        /// compares equal to itself, so test it with double.IsNaN rather than ==.
        /// </summary>
        public static readonly BindableProperty WindowScaleHorizontalProperty = BindableProperty.Create("WindowScaleHorizontal", typeof(double), typeof(XamDataChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("WindowScaleHorizontal");
            return true;
        });
		/// <summary>
        /// Gets or sets the initial horizontal magnification factor with which the internal ZoomerBehavior of chart applies to its axes when the data set is first loaded.
        /// </summary>
        public double WindowScaleHorizontal
        {
            get { return (double)GetValue(XamDataChart.WindowScaleHorizontalProperty); }
            set { SetValue(XamDataChart.WindowScaleHorizontalProperty, value); }
        }

		#endregion //WindowScaleHorizontal
		#region WindowScaleVertical
        
        /// <summary>
        /// Defaults to NaN, like WindowScaleHorizontal. Use double.IsNaN to test for the unset
        /// state.
        /// </summary>
        public static readonly BindableProperty WindowScaleVerticalProperty = BindableProperty.Create("WindowScaleVertical", typeof(double), typeof(XamDataChart), double.NaN, BindingMode.OneWay, (o, v) =>
        {
            ((XamDataChart)o).MarkHasValue("WindowScaleVertical");
            return true;
        });
		/// <summary>
        /// Gets or sets the initial vertical magnification factor with which the internal ZoomerBehavior of chart applies to its axes when the data set is first loaded.
        /// </summary>
        public double WindowScaleVertical
        {
            get { return (double)GetValue(XamDataChart.WindowScaleVerticalProperty); }
            set { SetValue(XamDataChart.WindowScaleVerticalProperty, value); }
        }

		#endregion //WindowScaleVertical
        #endregion //Public Properties

        #region Public Methods
		#region ExportSerializedVisualData
        /// <summary>
        /// Returns null until an implementation has been attached, so callers must handle null, for
        /// example before the renderer has created one.
        /// </summary>
        public string ExportSerializedVisualData()
        {
            if (Implementation  != null)
            {
                return Implementation.ExportSerializedVisualData();
            }
			return null;
        }
		#endregion //ExportSerializedVisualData
		#region ExportVisualData
        /// <summary>
        /// Same rule as ExportSerializedVisualData: null when no implementation is attached yet.
        /// </summary>
        public Infragistics.Portable.Charts.VisualData.ChartVisualData ExportVisualData()
        {
            if (Implementation  != null)
            {
                return Implementation.ExportVisualData();
            }
			return null;
        }
		#endregion //ExportVisualData
		#region Init
        /// <summary>
        /// Empty on purpose. Calling any static member runs the static constructor if it has not
        /// run yet, so calling this method forces the renderer registration to happen before any
        /// chart is built.
        /// </summary>
        public static void Init()
        {
        }
		#endregion //Init
        #endregion //Public Methods

        #region Internal Methods

		#region InitializeImplementation
        /// <summary>
        /// The cast throws InvalidCastException for any implementation that is not an
        /// IXamDataChartImplementation, so only chart implementations reach the base. A null
        /// argument passes the cast unchanged.
        /// </summary>
        internal override void InitializeImplementation(ISeriesViewerImplementation newImpl)
        {
            base.InitializeImplementation((IXamDataChartImplementation)newImpl);
        }

		#endregion //InitializeImplementation

        #endregion //Internal Methods
    }
}
